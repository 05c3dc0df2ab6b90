/*
 * A document browser form. The filter controls in the left navigation bar become a query string,
 * the manager service is asked for matching document heads, and the result fills a read-only
 * master grid. Each grid row expands into positions, picking links and services, which are fetched
 * only when the row is first opened. The constructor localises the form and fills the caption and
 * hidden-column tables, then fills the filter combos and defaults, then loads the grid once with
 * those defaults; the Filter button repeats that load with the current filter values.
 * Double-clicking a row opens the matching document form, and the row context menu acts on the
 * selected rows: it moves them to the waiting queue, links them to an inventory document, or
 * builds product labels and sends them to a chosen printer. The printer list fetched with each
 * query feeds the numbered print submenu, and the click handler maps a caption's number back to a
 * printer id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents {
    public partial class ViewDocuments : XtraForm {
        /// <summary>
        /// Folder key passed to GridLocalisation both when the grid layout is restored at start and
        /// when it is saved on close, so the two calls must keep using the same value or a saved
        /// layout will never be found again.
        /// </summary>
        private const string FormName = "ViewDocuments";
        /// <summary>
        /// Field names of grid columns that getDocuments sorts and formats after every load. They
        /// must match the column field names the grid generates from DocumentHead; otherwise the
        /// Columns lookup finds no column and the access fails inside getDocuments' try block.
        /// </summary>
        private const string _closeDtColumn = "closeDt";
        private const string _insertDtColumn = "insertDt";
        private const string _markedExportedDtColumn = "marked_exported_date";
        /// <summary>
        /// Field name of the level-2 detail column that
        /// gvPositions_MasterRowGetRelationDisplayCaption gives the "g" date format; it has to
        /// exist in the detail view's columns.
        /// </summary>
        private const string _lastChangeDocumentDetailColumn = "last_change";
        /// <summary>
        /// apiService carries the document query, the detail fetches, the printer list, the
        /// waiting-queue move and label printing, while apiServiceDocumentSetting only serves the
        /// document type list for the filter combo.
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceDocumentSetting = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Result of the last successful query, bound to the grid. A null JSON body is replaced by
        /// an empty list, so after a successful call the grid is never bound to null.
        /// </summary>
        private List<DocumentHead> _responseDocumentList = null;
        /// <summary>
        /// Caption and hidden-column tables for the root grid and the two detail levels.
        /// LocaliseFormControls fills them once from the constructor, and they are applied when
        /// each grid level first gets its columns. Because they are filled with Dictionary.Add and
        /// List.Add, running the Set… methods a second time would throw on the repeated caption
        /// keys.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        List<string> level1hiddenColumns = new List<string>();
        Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        List<string> level2hiddenColumns = new List<string>();
        Dictionary<string, string> level2ColumnCaptions = new Dictionary<string, string>();
        Dictionary<string, string> productTypesCaptions = null;
        private bool _isAdmin = false;
        /// <summary>
        /// Stays true until the first successful load. That load applies captions, hidden columns
        /// and the saved layout once, when columns built from real data exist.
        /// </summary>
        private bool firstLoad = true;

        /// <summary>
        /// Printers from the last printer/list call. Their order defines the numbers in the print
        /// submenu, and GetPrinterFromPrinterName indexes back into this list by that number.
        /// </summary>
        private List<Printer> printerList = null;

        /// <summary>
        /// The order of these steps matters. ls must exist before any text is localised, and
        /// InitializeComponent must create the controls before anything touches them. FillControls
        /// must run before InitGrid, because InitGrid sends the first query, built from the default
        /// row count and created date.
        /// </summary>
        public ViewDocuments(WmsSettings settings, RibbonControl ribbonControl) {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            // Besides translating labels, this fills the six caption and hidden-column tables that
            // getDocuments and the detail caption handlers apply later.
            LocaliseFormControls();
            FillControls();
            // At this point the query normally carries numberOfRows=100 and today's dateCreated.
            // The product type and status combos have no selection and add nothing, and the
            // document type combo is still empty because its request is in flight.
            InitGrid();
        }

        /// <summary>
        /// FillDocumentTypes is async void and returns at its first await, so the document type
        /// combo fills after the constructor has already sent the first query.
        /// </summary>
        private void FillControls() {
            FillProductTypes();
            FillNumberOfRows();
            FillDocumentTypes();
            FillProductStatus();
            SetDefaultFilterDates();
        }

        private void FillNumberOfRows() {
            // Item order is part of the contract with ParseFilterQueryForUrl: the last item means
            // "show all" and sends no row limit, and every other item's text is sent as the limit.
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = cbShowNumberOfRows.Properties.Items;
            // BeginUpdate and EndUpdate batch the four additions into one refresh; the finally
            // block releases the update lock even if a localisation lookup throws.
            coll.BeginUpdate();
            try {
                coll.Add("100");
                coll.Add("1000");
                coll.Add("5000");
                coll.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally {
                coll.EndUpdate();
            }

            // Index 0 is "100", so the form starts by asking for at most 100 rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the status combo with a sentinel item first. Its Id of -1 stands for all
        /// statuses, and ParseFilterQueryForUrl skips it, so only a real status Id (101, 109 or
        /// 112) is sent as productStatus.
        /// </summary>
        private void FillProductStatus() {
            try {
                cbProductStatus.Properties.Items.Clear();

                // Sentinel entry; it has no Name, only a localised caption.
                cbProductStatus.Properties.Items.Add(new ProductStatus() { Id = -1, LocalisedName = ls.GetString("Status_ALL_DOCUMENTS") });

                List<ProductStatus> productTypesList = new List<ProductStatus>();
                productTypesList.Add(new ProductStatus() { Id = 101, Name = "Active document", LocalisedName = ls.GetString("Status_ACTIVE_DOCUMENT") });
                productTypesList.Add(new ProductStatus() { Id = 109, Name = "Closed document", LocalisedName = ls.GetString("Status_CLOSED_DOCUMENT") });
                productTypesList.Add(new ProductStatus() { Id = 112, Name = "Onhold document", LocalisedName = ls.GetString("Status_ON_HOLD_DOCUMENT") });
                productTypesCaptions = new Dictionary<string, string>();
                foreach (ProductStatus productType in productTypesList) {
                    productTypesCaptions.Add(productType.LocalisedName, productType.LocalisedName);
                }

                // The concrete statuses follow the sentinel, so index 0 stays "all".
                cbProductStatus.Properties.Items.AddRange(productTypesList);
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillProductTypes"));
            }
        }

        /// <summary>
        /// Builds the product type combo: a -1 sentinel for all types, then four types with Ids 1
        /// to 4. ParseFilterQueryForUrl sends the selected Id, never the short code or caption.
        /// </summary>
        private void FillProductTypes() {
            try {
                cbProductType.Properties.Items.Clear();

                cbProductType.Properties.Items.Add(new ProductType() { Id = -1, LocalisedName = ls.GetString("ProductType_All") });

                List<ProductType> productTypesList = new List<ProductType>();
                productTypesList.Add(new ProductType() { Id = 1, Short_code = "N", LocalisedName = ls.GetString("ProductType_N") });
                productTypesList.Add(new ProductType() { Id = 2, Short_code = "K", LocalisedName = ls.GetString("ProductType_K") });
                productTypesList.Add(new ProductType() { Id = 3, Short_code = "S", LocalisedName = ls.GetString("ProductType_S") });
                productTypesList.Add(new ProductType() { Id = 4, Short_code = "E", LocalisedName = ls.GetString("ProductType_E") });
                productTypesCaptions = new Dictionary<string, string>();
                // Maps each short code to its localised caption, e.g. "K" to the text of
                // ProductType_K.
                for (int i = 0; i < productTypesList.Count; i++) {
                    productTypesCaptions.Add(productTypesList[i].Short_code, productTypesList[i].LocalisedName);
                }

                cbProductType.Properties.Items.AddRange(productTypesList);
                // Resets the cursor even though nothing in the try block changed it, so the form
                // leaves this method with the default cursor.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillProductTypes"));
            }
        }

        /// <summary>
        /// Fetches the document types from the document setting service and adds them to the combo.
        /// The selected item's erp_setting_id is what ParseFilterQueryForUrl sends as documentType.
        /// </summary>
        private async void FillDocumentTypes() {
            try {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceDocumentSetting.Client.GetAsync("documents/list");
                if (response.IsSuccessStatusCode) {
                    // GetAsync by default completes only after the whole body is buffered, so
                    // blocking on Result here returns the already-read content rather than waiting
                    // on the network.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Document> documentTypeList = JsonConvert.DeserializeObject<List<Document>>(responseData);
                    if (documentTypeList != null) {
                        // Items are appended, not cleared, which is consistent with this method
                        // running only once from the constructor.
                        cbDocumentType.Properties.Items.AddRange(documentTypeList);
                    }
                    this.Cursor = Cursors.Default;
                } else {
                    // A non-success status is turned into the service's error code and shown; the
                    // combo then stays empty, and the document type filter simply cannot be
                    // chosen.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "FillDocumentTypes"));
            }
        }

        /// <summary>
        /// Sets the created-date filter to now. Only the date part is sent, in yyyy-MM-dd form, so
        /// the time of day has no effect on the query.
        /// </summary>
        private void SetDefaultFilterDates() {
            try {
                dateCreatedPicker.DateTime = DateTime.Now;
            } catch (Exception ex) {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void InitGrid() {
            // To init grid columns on start
            gcViewDocuments.DataSource = new List<DocumentHead>();

            // Restores the saved column layout onto the columns generated from the empty list,
            // before any data arrives.
            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.InitGrid(gcViewDocuments, FormName, gcViewDocuments.Name + ".xml");
            // The document query and the printer request below are both async void and run
            // concurrently; neither waits for the other.
            getDocuments(ParseFilterQueryForUrl());

            getPrintersAsync();
        }

        /// <summary>
        /// Collects one key per active filter. Text boxes count only when their trimmed text is not
        /// empty, so whitespace-only input is ignored. Combos count only with a real selection, and
        /// check boxes only when checked. Each key is added at most once, so Dictionary.Add cannot
        /// throw here. Keys already end with "=" and go with their values to
        /// UriFriendly.getParameterString, which produces the string appended to the endpoint.
        /// </summary>
        private string ParseFilterQueryForUrl() {
            string format = "yyyy-MM-dd";

            Dictionary<string, string> queryPairs = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(txtCustomerCode.Text.Trim()))
                queryPairs.Add("customerCode=", txtCustomerCode.Text.Trim());
            if (!String.IsNullOrEmpty(txtCustomerName.Text.Trim()))
                queryPairs.Add("customerName=", txtCustomerName.Text.Trim());
            if (cbDocumentType.SelectedItem != null)
                queryPairs.Add("documentType=", ((Document)cbDocumentType.SelectedItem).erp_setting_id.ToString());
            // A cleared picker has a null EditValue and adds no date; otherwise the value is cast
            // to DateTime and formatted with the pattern above.
            if (dateCreatedPicker.EditValue != null) {
                queryPairs.Add("dateCreated=", ((DateTime)dateCreatedPicker.EditValue).ToString(format));
            }
            if (!String.IsNullOrEmpty(txtProductCode.Text.Trim()))
                queryPairs.Add("productCode=", txtProductCode.Text.Trim());
            if (!String.IsNullOrEmpty(txtProductName.Text.Trim()))
                queryPairs.Add("productName=", txtProductName.Text.Trim());
            if (!String.IsNullOrEmpty(txtProductSerial.Text.Trim()))
                queryPairs.Add("productSerialOrLot=", txtProductSerial.Text.Trim());
            if (!String.IsNullOrEmpty(txtProductBarcode.Text.Trim()))
                queryPairs.Add("productBarcode=", txtProductBarcode.Text.Trim());
            // The -1 sentinel means "all types" and adds no parameter.
            if (cbProductType.SelectedItem != null)
                if (((ProductType)cbProductType.SelectedItem).Id != -1) {
                    queryPairs.Add("productType=", ((ProductType)cbProductType.SelectedItem).Id.ToString());
                }
            // Same sentinel rule as the product type: -1 adds nothing, and otherwise the status Id
            // is sent.
            if (cbProductStatus.SelectedItem != null)
                if (((ProductStatus)cbProductStatus.SelectedItem).Id != -1)
                    queryPairs.Add("productStatus=", ((ProductStatus)cbProductStatus.SelectedItem).Id.ToString());

            // Only the category text is sent, whether it was typed or chosen through the search
            // dialog.
            if (!String.IsNullOrEmpty(txtProductCategory1.Text.Trim()))
                queryPairs.Add("productCategory1=", txtProductCategory1.Text.Trim());
            if (!String.IsNullOrEmpty(txtProductCategory2.Text.Trim()))
                queryPairs.Add("productCategory2=", txtProductCategory2.Text.Trim());

            if (!String.IsNullOrEmpty(txtWarehouseCode.Text.Trim()))
                queryPairs.Add("warehouseCode=", txtWarehouseCode.Text.Trim());
            if (!String.IsNullOrEmpty(txtWarehouseName.Text.Trim()))
                queryPairs.Add("warehouseName=", txtWarehouseName.Text.Trim());
            if (!String.IsNullOrEmpty(txtCourierPackageNumber.Text.Trim()))
                queryPairs.Add("courierPackageNumber=", txtCourierPackageNumber.Text.Trim());
            // With four items, index 3 is "show all" and adds nothing; index 2 sends
            // numberOfRows=5000.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1)
                queryPairs.Add("numberOfRows=", cbShowNumberOfRows.SelectedItem.ToString());
            if (!string.IsNullOrEmpty(txtWmsNumber.Text.Trim()))
                queryPairs.Add("wmsNumber=", txtWmsNumber.Text.Trim());
            if (!string.IsNullOrEmpty(txtErpNumber.Text.Trim()))
                queryPairs.Add("erpNumber=", txtErpNumber.Text.Trim());
            // An unchecked box adds no parameter at all, so the query then places no condition on
            // the exported flag.
            if (ceDocumentMarkedAsExported.Checked) {
                queryPairs.Add("documentMarkedAsExported=", "1");
            }
            if(ceDeliveryErrorOnly.Checked) {
                queryPairs.Add("deliveryErrorOnly=", "true");
            }
            return UriFriendly.getParameterString(queryPairs);
        }

        /// <summary>
        /// Loads the documents for a prepared query string and rebinds the grid. It is async void,
        /// so callers continue at once, and the cursor and loading panel signal the pending
        /// request. All three outcomes (success, HTTP error, exception) hide the panel and reset
        /// the cursor.
        /// </summary>
        private async void getDocuments(string parametersUrl) {
            this.Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync("viewdocuments" + parametersUrl);
                if (response.IsSuccessStatusCode) {
                    // The body is already buffered by GetAsync, so reading Result does not block
                    // on the network.
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<DocumentHead> responseDocumentHeadList = JsonConvert.DeserializeObject<List<DocumentHead>>(responseData);
                    if (responseDocumentHeadList != null)
                        _responseDocumentList = responseDocumentHeadList;
                    else
                        _responseDocumentList = new List<DocumentHead>();

                    // Rebinding replaces the whole data source. Previously expanded rows and their
                    // lazily loaded detail lists belong to the old list and are not carried over.
                    gcViewDocuments.DataSource = _responseDocumentList;
                    // Pushes the new row count to the main ribbon; ViewDocuments_Activated does
                    // the same when the form regains focus.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewDocuments);

                    if (firstLoad) {

                        // Captions and hidden columns are applied only once, when the first real
                        // data has produced the columns; later loads keep whatever the user
                        // changed.
                        string xmlFilePath = "ViewDocuments\\" + gvViewDocuments.Name + ".xml";
                        new GridLocalisation().RenameAndHideColumns(gvViewDocuments, columnCaptions, hiddenColumns, xmlFilePath);

                        // Re-runs the same layout restore as InitGrid, after the captions and
                        // hidden columns, so the saved layout is applied on top of those defaults.
                        new GridLocalisation().InitGrid(gcViewDocuments, FormName, gcViewDocuments.Name + ".xml");
                        firstLoad = false;
                    }
                    // Sorting by close date descending is reapplied after every load, so a user's
                    // sort on another column is replaced at each filter run. The "g" format shows
                    // date and short time.
                    gvViewDocuments.Columns[_closeDtColumn].SortOrder = ColumnSortOrder.Descending;
                    gvViewDocuments.Columns[_closeDtColumn].DisplayFormat.FormatString = "g";
                    gvViewDocuments.Columns[_insertDtColumn].DisplayFormat.FormatString = "g";
                    gvViewDocuments.Columns[_markedExportedDtColumn].DisplayFormat.FormatString = "g";
                    // Scrolls back to the first row, because the previous scroll position has no
                    // meaning for the new result.
                    gvViewDocuments.TopRowIndex = 0;
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocuments"));
            }
        }

        /// <summary>
        /// Refreshes the printer list used by the print submenu. On an HTTP error or exception,
        /// printerList keeps its previous value; if it was never loaded it stays null, and the
        /// submenu then has no printer items.
        /// </summary>
        private async void getPrintersAsync() {
            try {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("printer/list");
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);
                    this.Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPrintersAsync"));
            }
        }

        private void LocaliseFormControls() {
            this.Text = ls.GetString("ViewDocuments_FormTitle");
            btnFilter.Text = ls.GetString("ViewDocuments_btnFilter");
            btnClear.Text = ls.GetString("ViewDocuments_btnClear");
            btnExport.Text = ls.GetString("ViewDocuments_btnExport");
            groupFilterCustomer.Caption = ls.GetString("ViewDocuments_groupFilterCustomer");
            // The document type group caption is read from a key outside the ViewDocuments_ set.
            groupFilterDocumentType.Caption = ls.GetString("DocumentExportError_groupFilterExportErrorDocuments");
            groupFilterProduct.Caption = ls.GetString("ViewDocuments_groupFilterProduct");
            groupFilterProductCategory.Caption = ls.GetString("ViewDocuments_groupFilterProductCategory");
            groupFilterWarehouse.Caption = ls.GetString("ViewDocuments_groupFilterWarehouse");
            lblCustomerCode.Text = ls.GetString("ViewDocuments_lblCustomerCode");
            lblCustomerName.Text = ls.GetString("ViewDocuments_lblCustomerName");
            lblDateCreated.Text = ls.GetString("ViewDocuments_lblDateCreated");
            lblDocumentType.Text = ls.GetString("ViewDocuments_lblDocumentType");
            lblProductCategory1.Text = ls.GetString("ViewDocuments_lblProductCategory1");
            lblProductCategory2.Text = ls.GetString("ViewDocuments_lblProductCategory2");
            lblProductCode.Text = ls.GetString("ViewDocuments_lblProductCode");
            lblProductName.Text = ls.GetString("ViewDocuments_lblProductName");
            lblProductSerial.Text = ls.GetString("ViewDocuments_lblProductSerial");
            lblProductType.Text = ls.GetString("ViewDocuments_lblProductType");
            lblProductBarcode.Text = ls.GetString("ViewDocuments_lblProductBarcode");
            lblShowNumberOfRows.Text = ls.GetString("ViewDocuments_lblShowNumberOfRows");
            lblWarehouseCode.Text = ls.GetString("ViewDocuments_lblWarehouseCode");
            lblWarehouseName.Text = ls.GetString("ViewDocuments_lblWarehouseName");
            lblCourierPackageNumber.Text = ls.GetString("ViewDocuments_lblCourierPackageNumber");
            lblProductStatus.Text = ls.GetString("ViewDocuments_lblDocumentStatus");
            lblWmsNumber.Text = ls.GetString("ViewDocuments_lblWmsNumber");
            lblErpNumber.Text = ls.GetString("ViewDocuments_lblErpNumber");
            ceDocumentMarkedAsExported.Text = ls.GetString("ViewDocuments_ceDocumentMarkedAsExported");
            ceDeliveryErrorOnly.Text = ls.GetString("ViewDocuments_ceDeliveryErrorOnly");
            // Fills the caption and hidden-column tables for all three grid levels; this has to
            // happen before the first load and before any detail row is expanded.
            SetColumnCaptions();
            SetHiddenColumns();
            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
            SetLevel2ColumnCaptions();
            SetLevel2HiddenColumns();
        }

        /// <summary>
        /// Root-level captions keyed by upper-case field names, e.g. CLOSEDT for the closeDt
        /// column. Each key may appear only once, because Dictionary.Add throws on a duplicate.
        /// </summary>
        private void SetColumnCaptions() {
            /*
             * root
             */
            columnCaptions.Add("DOCUMENT_HEAD_ID",                  ls.GetString("DocumentHead_DOCUMENT_HEAD_ID"));
            columnCaptions.Add("WMS_HEAD_NUMBER",                   ls.GetString("DocumentHead_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_HEAD_NUMBER",                   ls.GetString("DocumentHead_ERP_HEAD_NUMBER"));
            columnCaptions.Add("DOCUMENT_ERP_SETTING_ID",           ls.GetString("DocumentHead_DOCUMENT_ERP_SETTING_ID"));
            columnCaptions.Add("DOCUMENT_TYPE_ID",                  ls.GetString("DocumentHead_DOCUMENT_TYPE_ID"));
            columnCaptions.Add("CUSTOMER_PAYER",                    ls.GetString("DocumentHead_CUSTOMER_PAYER"));
            columnCaptions.Add("CUSTOMER_RECEIVER",                 ls.GetString("DocumentHead_CUSTOMER_RECEIVER"));
            columnCaptions.Add("CUSTOMER_DEPARTMENT",               ls.GetString("DocumentHead_CUSTOMER_DEPARTMENT"));
            columnCaptions.Add("LOCATION_FROM",                     ls.GetString("DocumentHead_LOCATION_FROM"));
            columnCaptions.Add("LOCATION_TO",                       ls.GetString("DocumentHead_LOCATION_TO"));
            columnCaptions.Add("STATUS",                            ls.GetString("DocumentHead_STATUS"));
            columnCaptions.Add("DOCUMENT_DESCRIPTION",              ls.GetString("DocumentHead_DOCUMENT_DESCRIPTION"));
            columnCaptions.Add("INSERTWORKERNAME",                  ls.GetString("DocumentHead_INSERTWORKERNAME"));
            columnCaptions.Add("INSERTDT",                          ls.GetString("DocumentHead_INSERTDT"));
            columnCaptions.Add("CLOSEWORKERNAME",                   ls.GetString("DocumentHead_CLOSEWORKERNAME"));
            columnCaptions.Add("POSITIONSWORKERNAME",               ls.GetString("DocumentHead_POSITIONSWORKERNAME"));
            columnCaptions.Add("CLOSEDT",                           ls.GetString("DocumentHead_CLOSEDT"));
            columnCaptions.Add("DELIVERY_METHOD_ID",                ls.GetString("DocumentHead_DELIVERY_METHOD_ID"));
            columnCaptions.Add("NUMBER_OF_PACKAGES",                ls.GetString("DocumentHead_NUMBER_OF_PACKAGES"));
            columnCaptions.Add("COURIER_PACKAGE_NUMBER",            ls.GetString("DocumentHead_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("MARKED_EXPORTED",                   ls.GetString("DocumentHead_MARKED_EXPORTED"));
            columnCaptions.Add("MARKED_EXPORTED_DATE",              ls.GetString("DocumentHead_MARKED_EXPORTED_DATE"));
            columnCaptions.Add("DELIVERY_METHOD",                   ls.GetString("DocumentHead_DELIVERY_METHOD"));
            columnCaptions.Add("DELIVERY_CARRIER_ERROR",            ls.GetString("DocumentHead_DELIVERY_CARRIER_ERROR"));

            // Custom field and extra delivery columns get captions here, but SetHiddenColumns
            // hides them by default, so users see these captions only after showing the columns.
            columnCaptions.Add("CUSTOM_FIELD_1",                    ls.GetString("Column_CUSTOM_FIELD_1"));
            columnCaptions.Add("CUSTOM_FIELD_1_DATE",               ls.GetString("Column_CUSTOM_FIELD_1_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_1_NAME",               ls.GetString("Column_CUSTOM_FIELD_1_NAME"));
            columnCaptions.Add("CUSTOM_FIELD_2",                    ls.GetString("Column_CUSTOM_FIELD_2"));
            columnCaptions.Add("CUSTOM_FIELD_2_DATE",               ls.GetString("Column_CUSTOM_FIELD_2_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_2_NAME",               ls.GetString("Column_CUSTOM_FIELD_2_NAME"));
            columnCaptions.Add("PICKING_HEAD_DELIVERY",             ls.GetString("Column_PICKING_HEAD_DELIVERY"));

            columnCaptions.Add("CANCELED_COURIER_PACKAGE_NUMBER",   ls.GetString("Column_CANCELED_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("CASH_ON_DELIVERY",                  ls.GetString("Column_CASH_ON_DELIVERY"));
            columnCaptions.Add("ID_PACKAGE_TYPE",                   ls.GetString("Column_ID_PACKAGE_TYPE"));
            columnCaptions.Add("CONSIGNMENT_PAYER",                 ls.GetString("Column_CONSIGNMENT_PAYER"));
            columnCaptions.Add("ID_DELIVERY_CARRIER_SETTING",       ls.GetString("Column_ID_DELIVERY_CARRIER_SETTING"));
            columnCaptions.Add("SERVICES",                          ls.GetString("Column_SERVICES"));
            columnCaptions.Add("ID_DELIVERY_CARRIER",               ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("CONTACT_PERSON",                    ls.GetString("Column_CONTACT_PERSON"));
            columnCaptions.Add("CONTACT_PERSON_PAYER",              ls.GetString("Column_CONTACT_PERSON_PAYER"));
            columnCaptions.Add("DOCUMENT_CLOSING_TIME",             ls.GetString("Column_DOCUMENT_CLOSING_TIME"));
            columnCaptions.Add("EXPORT_NOTE",                       ls.GetString("Column_EXPORT_NOTE"));
            columnCaptions.Add("MARKED_EXPORTED_BY",                ls.GetString("Column_MARKED_EXPORTED_BY"));
            columnCaptions.Add("PAYMENT_METHOD",                    ls.GetString("Column_PAYMENT_METHOD"));
        }
        /// <summary>
        /// One shared table for every level-1 detail view.
        /// gvViewDocuments_MasterRowGetRelationDisplayCaption applies it whatever the relation
        /// index, so position, picking-link and service columns all draw their captions from here.
        /// </summary>
        private void SetLevel1ColumnCaptions() {
            /*
             * level 1
             */
            level1ColumnCaptions.Add("AMOUNT",                          ls.GetString("DocumentPositionLevel1_AMOUNT"));
            level1ColumnCaptions.Add("PRODUCT",                         ls.GetString("DocumentPosition_PRODUCT"));
            level1ColumnCaptions.Add("PRODUCT_CODE",                    ls.GetString("DocumentPosition_PRODUCT_CODE"));
            level1ColumnCaptions.Add("PRODUCT_NAME",                    ls.GetString("DocumentPosition_PRODUCT_NAME"));
            level1ColumnCaptions.Add("PRODUCT_DEFAULT_BARCODE",         ls.GetString("DocumentPosition_PRODUCT_DEFAULT_BARCODE"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT",                 ls.GetString("DocumentPositionLevel1_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL",                          ls.GetString("DocumentPositionLevel1_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE",                 ls.GetString("DocumentPositionLevel1_SERIAL_DUE_DATE"));
            level1ColumnCaptions.Add("AVAILABLE_AMOUNT",                ls.GetString("DocumentPositionLevel2_AVAILABLE_AMOUNT"));
            level1ColumnCaptions.Add("PROCESSED_AMOUNT",                ls.GetString("DocumentPositionLevel2_PROCESSED_AMOUNT"));
            level1ColumnCaptions.Add("ORDERED_AMOUNT",                  ls.GetString("DocumentPositionLevel2_ORDERED_AMOUNT"));
            level1ColumnCaptions.Add("NOTE",                            ls.GetString("DocumentPositionLevel1_NOTE"));
            level1ColumnCaptions.Add("ID_DOCUMENT_HEAD",                ls.GetString("DocumentPositionLevel1_ID_DOCUMENT_HEAD"));
            level1ColumnCaptions.Add("ID_PICKING_POSITION",             ls.GetString("DocumentPositionLevel1_ID_PICKING_POSITION"));
            level1ColumnCaptions.Add("POSITION_ID",                     ls.GetString("DocumentPositionLevel1_POSITION_ID"));
            level1ColumnCaptions.Add("SUM_AMOUNT",                      ls.GetString("DocumentPositionLevel1_SUM_AMOUNT"));
            level1ColumnCaptions.Add("ID_PICKING_HEAD",                 ls.GetString("DocumentPositionLevel1_ID_PICKING_HEAD"));
            level1ColumnCaptions.Add("ERP_POSITION_NUMBER",             ls.GetString("DocumentPositionLevel1_ERP_POSITION_NUMBER"));
            level1ColumnCaptions.Add("IMPORT_CODE",                     ls.GetString("DocumentPositionLevel1_IMPORT_CODE"));

            /*
             * level 1 : pickingLink
             */
            level1ColumnCaptions.Add("ERP_ID",                          ls.GetString("Picking_WORKER_ERP_ID"));
            level1ColumnCaptions.Add("FULL_NAME",                       ls.GetString("Picking_WORKER_FULL_NAME"));
            level1ColumnCaptions.Add("WORKER_GROUP_ID",                 ls.GetString("Picking_WORKER_GROUP_ID"));
            level1ColumnCaptions.Add("ID_WORKER_GROUP",                 ls.GetString("Picking_WORKER_GROUP_NAME"));
            level1ColumnCaptions.Add("WORKER_ID",                       ls.GetString("Picking_WORKER_ID"));
            level1ColumnCaptions.Add("WMS_DOCUMENT_NUMBER",             ls.GetString("Picking_WMS_DOCUMENT_NUMBER"));
            level1ColumnCaptions.Add("ERP_DOCUMENT_NUMBER",             ls.GetString("Picking_ERP_DOCUMENT_NUMBER"));
            level1ColumnCaptions.Add("CREATION_DATE",                   ls.GetString("Picking_CREATION_DATE"));
            level1ColumnCaptions.Add("LAST_CHANGE_DATE",                ls.GetString("Picking_LAST_CHANGE_DATE"));

            /*
             * level 1 : services
             */
            level1ColumnCaptions.Add("SERVICEID",                       ls.GetString("Column_SERVICEID"));
            level1ColumnCaptions.Add("DESCRIPTION",                     ls.GetString("Column_DESCRIPTION"));
            level1ColumnCaptions.Add("ISENABLED",                       ls.GetString("Column_ISENABLED"));
            level1ColumnCaptions.Add("ISDEFAULT",                       ls.GetString("Column_ISDEFAULT"));
            level1ColumnCaptions.Add("DELIVERYCARRIERNAME",             ls.GetString("Column_DELIVERYCARRIERNAME"));
            level1ColumnCaptions.Add("ID_STATUS",                       ls.GetString("Column_ID_STATUS"));
            level1ColumnCaptions.Add("IDDELIVERYCARRIER",               ls.GetString("Column_ID_DELIVERY_CARRIER"));
            level1ColumnCaptions.Add("SELECTEDPACKAGESFORPR",           ls.GetString("Column_SELECTED_PACKAGES_FOR_PR"));

            level1ColumnCaptions.Add("UPN",                             ls.GetString("Column_UPN"));
        }
        /// <summary>
        /// Captions for the level-2 view under a position. LAST_CHANGE reuses the root close-date
        /// caption.
        /// </summary>
        private void SetLevel2ColumnCaptions() {
            level2ColumnCaptions.Add("EXPECTED_AMOUNT",                 ls.GetString("DocumentPositionLevel2_EXPECTED_AMOUNT"));
            level2ColumnCaptions.Add("SERIAL",                          ls.GetString("DocumentPositionLevel2_SERIAL"));
            level2ColumnCaptions.Add("SERIAL_DUE_DATE",                 ls.GetString("DocumentPositionLevel2_SERIAL_DUE_DATE"));
            level2ColumnCaptions.Add("SERIAL_LOT",                      ls.GetString("DocumentPositionLevel2_SERIAL_LOT"));
            level2ColumnCaptions.Add("AMOUNT",                          ls.GetString("DocumentPositionLevel2_AMOUNT"));
            level2ColumnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID",     ls.GetString("DocumentPositionLevel2_DOCUMENT_POSITION_DETAIL_ID"));
            level2ColumnCaptions.Add("ID_DOCUMENT_POSITION",            ls.GetString("DocumentPositionLevel2_ID_DOCUMENT_POSITION"));
            level2ColumnCaptions.Add("STOCK_FROM",                      ls.GetString("DocumentPositionLevel2_STOCK_FROM"));
            level2ColumnCaptions.Add("STOCK_TO",                        ls.GetString("DocumentPositionLevel2_STOCK_TO"));
            level2ColumnCaptions.Add("WORKER",                          ls.GetString("DocumentPositionLevel2_WORKER"));
            level2ColumnCaptions.Add("AVAILABLE_AMOUNT",                ls.GetString("DocumentPositionLevel2_AVAILABLE_AMOUNT"));
            level2ColumnCaptions.Add("PROCESSED_AMOUNT",                ls.GetString("DocumentPositionLevel2_PROCESSED_AMOUNT"));
            level2ColumnCaptions.Add("ORDERED_AMOUNT",                  ls.GetString("DocumentPositionLevel2_ORDERED_AMOUNT"));
            level2ColumnCaptions.Add("ID_PICKING_POSITION_DETAIL",      ls.GetString("DocumentPositionLevel2_ID_PICKING_POSITION_DETAIL"));
            level2ColumnCaptions.Add("ID_LOCATION_FROM",                ls.GetString("DocumentPositionLevel2_ID_LOCATION_FROM"));
            level2ColumnCaptions.Add("CODE_LOCATION_FROM",              ls.GetString("DocumentPositionLevel2_CODE_LOCATION_FROM"));
            level2ColumnCaptions.Add("NAME_LOCATION_FROM",              ls.GetString("DocumentPositionLevel2_NAME_LOCATION_FROM"));
            level2ColumnCaptions.Add("ID_WAREHOUSE_FROM",               ls.GetString("DocumentPositionLevel2_ID_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("CODE_WAREHOUSE_FROM",             ls.GetString("DocumentPositionLevel2_CODE_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("NAME_WAREHOUSE_FROM",             ls.GetString("DocumentPositionLevel2_NAME_WAREHOUSE_FROM"));
            level2ColumnCaptions.Add("LAST_CHANGE",                     ls.GetString("DocumentHead_CLOSEDT"));
            level2ColumnCaptions.Add("LOT_NOTE",                        ls.GetString("DocumentPositionLevel2_LOT_NOTE"));
            level2ColumnCaptions.Add("LOT_DATE_NOTE",                   ls.GetString("DocumentPositionLevel2_LOT_DATE_NOTE"));



        }

        /// <summary>
        /// Root columns hidden when captions are first applied; some of them, such as STOCK_ID,
        /// have no caption entry at all.
        /// </summary>
        private void SetHiddenColumns() {
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE_ID");
            hiddenColumns.Add("PAYMENT_METHOD");

            hiddenColumns.Add("CUSTOM_FIELD_1");
            hiddenColumns.Add("CUSTOM_FIELD_1_DATE");
            hiddenColumns.Add("CUSTOM_FIELD_1_NAME");
            hiddenColumns.Add("CUSTOM_FIELD_2");
            hiddenColumns.Add("CUSTOM_FIELD_2_DATE");
            hiddenColumns.Add("CUSTOM_FIELD_2_NAME");
            hiddenColumns.Add("DOCUMENT_CLOSING_TIME");
            hiddenColumns.Add("MARKED_EXPORTED_BY");
            hiddenColumns.Add("EXPORT_NOTE");
            hiddenColumns.Add("PICKING_HEAD_DELIVERY");
            hiddenColumns.Add("CONTACT_PERSON_PAYER");
            hiddenColumns.Add("CONTACT_PERSON");
            hiddenColumns.Add("SERVICES");

            hiddenColumns.Add("ID_DELIVERY_CARRIER");

            hiddenColumns.Add("CANCELED_COURIER_PACKAGE_NUMBER");
            hiddenColumns.Add("CASH_ON_DELIVERY");
            hiddenColumns.Add("ID_PACKAGE_TYPE");
            hiddenColumns.Add("CONSIGNMENT_PAYER");
            hiddenColumns.Add("PAYMENT_METHOD");

        }
        /// <summary>
        /// Hidden columns shared by all three level-1 relations, just like the level-1 caption
        /// table.
        /// </summary>
        private void SetLevel1HiddenColumns() {
            level1hiddenColumns.Add("PRODUCT");
            level1hiddenColumns.Add("POSITION_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level1hiddenColumns.Add("ID_DOCUMENT_HEAD");
            level1hiddenColumns.Add("ID_PICKING_POSITION");
            level1hiddenColumns.Add("ID_WORKER_GROUP");
            level1hiddenColumns.Add("WORKER_GROUP_NAME");
            level1hiddenColumns.Add("PIN");
            level2hiddenColumns.Add("IMPORT_CODE");

            level1hiddenColumns.Add("HEAD_ID");
            level1hiddenColumns.Add("TYPE_ID");
            level1hiddenColumns.Add("ERP_SETTING_ID");
            level1hiddenColumns.Add("WMS_DOCUMENT_NUMBER");
        }
        /// <summary>
        /// Level-2 hidden columns, applied together with level2ColumnCaptions when a position's
        /// detail view is created.
        /// </summary>
        private void SetLevel2HiddenColumns() {
            
            level2hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            level2hiddenColumns.Add("ID_DOCUMENT_POSITION");

            level2hiddenColumns.Add("WORKER");
            level2hiddenColumns.Add("STOCK_FROM");
            level2hiddenColumns.Add("STOCK_TO");
            level2hiddenColumns.Add("ID_LOCATION_FROM");
            level2hiddenColumns.Add("ID_WAREHOUSE_FROM");
        }

        /// <summary>
        /// A filter run also reloads printers, so the print submenu reflects the service's current
        /// printer list.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e) {
            getDocuments(ParseFilterQueryForUrl());
            getPrintersAsync();
        }

        private void btnClear_Click(object sender, EventArgs e) {
            // Clears the filter controls in the navigation bar, then puts the created date back to
            // now, the same default the form starts with.
            SearchFilterControls.Clear(navBarFilter);
            dateCreatedPicker.DateTime = DateTime.Now;
        }

        private void btnExport_Click(object sender, EventArgs e) {
            // DataRowCount counts the rows left after grid-side filtering. For example, 1001 rows
            // trigger the question, while 1000 export without asking. Only Yes continues; No and
            // Cancel both abort.
            if (gvViewDocuments.DataRowCount > 1000) {
                DialogResult confirmationResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (confirmationResult != DialogResult.Yes)
                    return;
            }

            GridExporter exporter = new GridExporter();
            exporter.ShowPreview(gcViewDocuments, gvViewDocuments, this.Name);
        }

        private void ViewDocuments_FormClosing(object sender, FormClosingEventArgs e) {
            // Column filters are cleared before the layout is saved, so they are not stored and
            // restored the next time the form opens.
            gvViewDocuments.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcViewDocuments, FormName, gcViewDocuments.Name + ".xml");
        }

        private void gvViewDocuments_DoubleClick(Object sender, EventArgs e) {
            // Hit-tests the mouse position in grid coordinates, so double-clicks on headers, empty
            // space or group rows are ignored.
            Point p = gcViewDocuments.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvViewDocuments.CalcHitInfo(p);
            if (info.InRowCell) {
                int row = info.RowHandle;
                // The auto-filter row also counts as a row cell, so it is excluded before the row
                // is cast to DocumentHead.
                if (row != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) {
                    showDocumentDetails((DocumentHead)gvViewDocuments.GetRow(row));
                }
            }
        }

        /// <summary>
        /// Opens the document in the form that matches its type. The choice depends on which
        /// EnumDocumentTypeSelector set contains document_type_id. The form receives the ERP
        /// setting id and head id and becomes an MDI child of this form's parent. A type found in
        /// none of the sets opens nothing.
        /// </summary>
        private void showDocumentDetails(DocumentHead document) {
            if (document != null) {
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id)) {
                    Sale s = new Sale(_settings, _mainRibbonControl);
                    s.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    s.MdiParent = MdiParent;
                    s.Show();
                } else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id) ||
                    EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id)) {
                    Receive r = new Receive(_settings, _mainRibbonControl);
                    r.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    r.MdiParent = this.MdiParent;
                    r.Show();
                } else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.document_type_id)) {
                    WarehouseMove wm = new WarehouseMove(_settings, _mainRibbonControl);
                    wm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    wm.MdiParent = this.MdiParent;
                    wm.Show();
                } else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.document_type_id)) {
                    ReceiveFromProduction r = new ReceiveFromProduction(_settings, _mainRibbonControl);
                    r.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);
                    r.MdiParent = this.MdiParent;
                    r.Show();
                }
            }
        }

        /// <summary>
        /// Runs when a root row's relation tab needs a caption. It localises the caption and uses
        /// the same moment to configure the level-1 detail view: auto column width, no filter row,
        /// copying without headers, and the level-1 captions and hidden columns.
        /// </summary>
        private void gvViewDocuments_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e) {

            // For example, the relation name "Document Positions" becomes the key
            // ViewDocumentsRelationName_DOCUMENT_POSITIONS. When the lookup yields null, the name
            // is left as it is.
            string caption = ls.GetString("ViewDocumentsRelationName_" + e.RelationName.Replace(" ", "_").ToUpper());
            if (caption != null)
                e.RelationName = caption;

            // GetDetailView returns null while the detail view for that row and relation does not
            // exist yet; then only the caption is set.
            GridView lv = (GridView)gvViewDocuments.GetDetailView(e.RowHandle, e.RelationIndex);
            if (lv != null) {
                lv.OptionsView.ColumnAutoWidth = true;
                lv.OptionsView.ShowAutoFilterRow = false;
                lv.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

                string xmlFilePath = "ViewDocuments\\" + lv.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(lv, level1ColumnCaptions, level1hiddenColumns, xmlFilePath);

                // Hooks the level-1 view so that its own relations (position details) get captions
                // and setup through the next handler.
                lv.MasterRowGetRelationDisplayCaption += new MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
            }
        }

        private void gvPositions_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e) {

            // Every level-2 relation gets this one caption, whatever its relation name.
            e.RelationName = ls.GetString("PositionDetail_RelationName");

            var detailsView = (GridView)sender;
            GridView lv = (GridView)detailsView.GetDetailView(e.RowHandle, e.RelationIndex);
            if (lv != null) {
                lv.OptionsView.ColumnAutoWidth = true;
                lv.OptionsView.ShowAutoFilterRow = false;
                lv.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                // The last_change column must exist in the level-2 view, or this lookup fails.
                lv.Columns[_lastChangeDocumentDetailColumn].DisplayFormat.FormatString = "g";

                string xmlFilePath = "ViewDocuments\\" + lv.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(lv, level2ColumnCaptions, level2hiddenColumns, xmlFilePath);
            }
        }

        private void ViewDocuments_Activated(object sender, EventArgs e) {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewDocuments);
        }

        /// <summary>
        /// Opens the category search seeded with the current text. On OK the chosen category's Name
        /// becomes the filter text; only that text, not the object stored in Tag, is sent by
        /// ParseFilterQueryForUrl.
        /// </summary>
        private void txtProductCategory1_ButtonClick(object sender, ButtonPressedEventArgs e) {
            using (SearchProductCategory searchPC = new SearchProductCategory(_settings, txtProductCategory1.Text)) {
                if (searchPC.ShowDialog(this) == DialogResult.OK) {
                    txtProductCategory1.Text = searchPC._selectedProductCategory.Name;
                    txtProductCategory1.Tag = searchPC._selectedProductCategory;
                }
            }
        }

        private void txtProductCategory2_ButtonClick(object sender, ButtonPressedEventArgs e) {
            using (SearchProductCategory searchPC = new SearchProductCategory(_settings, txtProductCategory2.Text)) {
                if (searchPC.ShowDialog(this) == DialogResult.OK) {
                    txtProductCategory2.Text = searchPC._selectedProductCategory.Name;
                    txtProductCategory2.Tag = searchPC._selectedProductCategory;
                }
            }
        }

        /// <summary>
        /// Colours root rows by export flag and status. The checks run in order and a later match
        /// overwrites an earlier colour: for example, an exported document with status 101 ends up
        /// with the 101 colour.
        /// </summary>
        private void gvViewDocuments_RowStyle(object sender, RowStyleEventArgs e) {
            try {
                GridView view = sender as GridView;
                // Negative handles (group and filter rows) and selected rows are skipped, so the
                // selection highlight stays visible.
                if (e.RowHandle >= 0 && !view.IsRowSelected(e.RowHandle)) {
                    DocumentHead doc = (DocumentHead)view.GetRow(e.RowHandle);
                    if (doc.marked_exported) e.Appearance.BackColor = ColorTranslator.FromHtml("#A2D6E8");
                    if (doc.Status == 101) e.Appearance.BackColor = ColorTranslator.FromHtml("#CCFFCC");
                    // Status 108 is also the value moveDocumentToWaitingQueue writes locally, so a
                    // moved row recolours as soon as it is refreshed.
                    if (doc.Status == 108) e.Appearance.BackColor = ColorTranslator.FromHtml("#FFCCCC");
                    // HighPriority lets these colours win over other row appearances such as the
                    // odd-row shading enabled in the designer.
                    e.HighPriority = true;
                }
            } catch (Exception ex) {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the numeric status with localised text: 101 shows Document_Active, 109
        /// Document_InActive and 108 Document_Rejected. Only the display text changes, so sorting
        /// still uses the number.
        /// </summary>
        private void gvViewDocuments_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
            if (e.Column.FieldName.ToUpper() == "STATUS") {
                if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == 101) {
                    e.DisplayText = ls.GetString("Document_Active");
                }
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == 109) {
                    e.DisplayText = ls.GetString("Document_InActive");
                }
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == 108) {
                    e.DisplayText = ls.GetString("Document_Rejected");
                }
                else {
                    // Every other value, including 112, null and non-Int32 values, is shown as
                    // empty text.
                    e.DisplayText = "";
                }
            }
        }

        /// <summary>
        /// Fetches the positions of one document. It returns null after showing a message on any
        /// failure, so callers must check for null. The master grid's loading panel is shown while
        /// waiting and hidden on every path.
        /// </summary>
        private async Task<List<WMS.Domain.Manager.Internal.DocumentPosition>> getPositionListForDocument(int document_head_id) {
            this.Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();
            List<WMS.Domain.Manager.Internal.DocumentPosition> pickingPositions = null;
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("viewdocuments/positions?documentHeadId={0}", document_head_id));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingPositions = JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.DocumentPosition>>(responseData);
                    gvViewDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocuments"));
            }
            return pickingPositions;
        }

        /// <summary>
        /// Fetches picking links, sending the document head id as the pickingHeadId parameter. Like
        /// the position fetch, it returns null on failure.
        /// </summary>
        private async Task<BindingList<DocumentPickingLink>> getPickingListForDocument(int document_head_id) {
            this.Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();
            BindingList<DocumentPickingLink> pickingPositions = null;
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("pickingdocuments/pickingLink?pickingHeadId={0}", document_head_id));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingPositions = JsonConvert.DeserializeObject<BindingList<DocumentPickingLink>>(responseData);
                    gvViewDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocumentsLink"));
            }
            return pickingPositions;
        }

        /// <summary>
        /// Fetches the additional services of one document; it returns null after showing a message
        /// when the call fails.
        /// </summary>
        private async Task<BindingList<AdditionalServices>> getServicesForDocument(int document_head_id) {
            this.Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();
            BindingList<AdditionalServices> services = null;
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("document/services?id={0}", document_head_id));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    services = JsonConvert.DeserializeObject<BindingList<AdditionalServices>>(responseData);
                    gvViewDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex) {
                this.Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocumentsLink"));
            }
            return services;
        }

        private void gvViewDocuments_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e) {
            // Every root row claims to have details, so the expand button appears before anything
            // is known about a row's contents; the real data is loaded in
            // gvViewDocuments_MasterRowGetChildList.
            e.IsEmpty = false;
        }

        /// <summary>
        /// Fills the three child lists of a root row lazily. The lists are made non-null first, so
        /// the grid can bind to empty collections at once. Then each empty list is fetched in turn
        /// with its own awaited request. Because the handler is async void, the grid continues
        /// right away, and the lists fill in afterwards.
        /// </summary>
        private async void gvViewDocuments_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e) {
            if (e.RowHandle >= 0) {
                var row = ((GridView)sender).GetRow(e.RowHandle);
                if (row != null) {
                    DocumentHead head = (DocumentHead)row;
                    if (head.documentPickingLink == null) head.documentPickingLink = new BindingList<DocumentPickingLink>();
                    if (head.documentServices == null) head.documentServices = new BindingList<AdditionalServices>();
                    // A list is fetched only while it is empty. A row that already has data is not
                    // fetched again when re-expanded, but a document with no positions is
                    // requested again on every expansion.
                    if (head.documentPositionList == null || head.documentPositionList.Count == 0) {
                        if (head.documentPositionList == null) head.documentPositionList = new BindingList<DocumentPosition>();

                        List<DocumentPosition> tempList = await getPositionListForDocument(head.document_head_id);
                        // The additions are queued onto the grid's UI thread. BindingList raises
                        // change notifications, so an open detail view shows the rows as they
                        // arrive.
                        gcViewDocuments.BeginInvoke((MethodInvoker)delegate {
                            if (tempList != null) {
                                foreach (DocumentPosition file in tempList)
                                    head.documentPositionList.Add(file);
                            }
                        });
                    }
                    if (head.documentPickingLink == null || head.documentPickingLink.Count == 0) {
                        if (head.documentPickingLink == null) head.documentPickingLink = new BindingList<DocumentPickingLink>();

                        BindingList<DocumentPickingLink> tempList = await getPickingListForDocument(head.document_head_id);
                        gcViewDocuments.BeginInvoke((MethodInvoker)delegate {
                            if (tempList != null) {
                                foreach (DocumentPickingLink file in tempList)
                                    head.documentPickingLink.Add(file);
                            }
                        });
                    }
                    if (head.documentServices == null || head.documentServices.Count == 0) {
                        if (head.documentServices == null) head.documentServices = new BindingList<AdditionalServices>();

                        BindingList<AdditionalServices> tempList = await getServicesForDocument(head.document_head_id);
                        gcViewDocuments.BeginInvoke((MethodInvoker)delegate {
                            if (tempList != null) {
                                foreach (AdditionalServices file in tempList)
                                    head.documentServices.Add(file);
                            }
                        });
                    }
                }
            }
        }

        private void gvViewDocuments_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e) {
            // Fixed at three, one relation for each list filled in
            // gvViewDocuments_MasterRowGetChildList.
            e.RelationCount = 3;
        }

        /// <summary>
        /// Replaces the grid's default row menu with the three document actions. All of them get
        /// the same list of selected documents, gathered from the selected row handles when the
        /// menu opens.
        /// </summary>
        private void gvViewDocuments_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if (e.MenuType == GridMenuType.Row) {
                GridViewMenu menu = e.Menu;
                // Clears the built-in grid menu items, so only the actions below are offered.
                menu.Items.Clear();
                int[] selRows = gvViewDocuments.GetSelectedRows();
                List<DocumentHead> selDocumentList = new List<DocumentHead>();
                for (int i = 0; i < selRows.Length; i++) {
                    selDocumentList.Add((DocumentHead)gvViewDocuments.GetRow(selRows[i]));
                }
                menu.Items.Add(CreateSubMenuToWaitingQueue(selDocumentList));
                menu.Items.Add(CreateSubMenuLinkToInventory(selDocumentList));
                menu.Items.Add(CreateSubMenuPrintProducts(selDocumentList));

            }
        }

        /// <summary>
        /// The selected documents travel in the item's Tag; MoveDocumentToWaitingQueueItem_Click
        /// reads them from there.
        /// </summary>
        private DXMenuItem CreateSubMenuToWaitingQueue(List<DocumentHead> selDocumentList) {
            DXMenuItem itemToWaitingQueue = new DXMenuItem(ls.GetString("ViewDocuments_moveDocumentToWaitingQueue"), new EventHandler(MoveDocumentToWaitingQueueItem_Click));
            itemToWaitingQueue.Tag = selDocumentList;
            return itemToWaitingQueue;
        }
        /// <summary>
        /// Builds one submenu entry per loaded printer, each carrying the same selected documents
        /// in its Tag.
        /// </summary>
        private DXSubMenuItem CreateSubMenuPrintProducts(List<DocumentHead> selHeadList) {
            DXSubMenuItem printProductSubMenu = new DXSubMenuItem(ls.GetString("Picking_PrintProducts"));
            int i = 1;
            if (printerList != null) {
                foreach (Printer printer in printerList) {
                    // Captions take the form "1. name", numbered from 1 in printerList order.
                    // GetPrinterFromPrinterName depends on this exact prefix to find the printer
                    // again.
                    DXMenuItem itemToPrintProducts = new DXMenuItem(string.Format("{0}. {1}", i++, printer.Printer_name), new EventHandler(PrintProducts_Click));
                    itemToPrintProducts.Tag = selHeadList;
                    printProductSubMenu.Items.Add(itemToPrintProducts);
                }
            }
            printProductSubMenu.Tag = selHeadList;
            // Draws a separator above the print submenu in the context menu.
            printProductSubMenu.BeginGroup = true;
            return printProductSubMenu;
        }
        private DXMenuItem CreateSubMenuLinkToInventory(List<DocumentHead> selDocumentList) {
            DXMenuItem itemToWaitingQueue = new DXMenuItem(ls.GetString("ViewDocuments_linkDocumentsToInventoryDocument"), new EventHandler(LinkDocumentsToInventoryDocument_Click));
            itemToWaitingQueue.Tag = selDocumentList;
            return itemToWaitingQueue;
        }

        /// <summary>
        /// Opens the link dialog for the selected documents. Only on OK does it open the inventory
        /// form for the document chosen in the dialog, as an MDI child of this form's parent.
        /// </summary>
        private async void LinkDocumentsToInventoryDocument_Click(object sender, EventArgs e) {
            DXMenuItem item = sender as DXMenuItem;
            List<DocumentHead> docList = (List<DocumentHead>)item.Tag;

            ViewDocumentsLinkToInventory viewDocumentsLinkToInventory = new ViewDocumentsLinkToInventory(docList, _settings);
            viewDocumentsLinkToInventory.ShowDialog();

            if (viewDocumentsLinkToInventory.DialogResult == DialogResult.OK) {
                WarehouseInventory warehouseInventory = new WarehouseInventory(_settings, _mainRibbonControl, viewDocumentsLinkToInventory._selectedDocument.Id);
                warehouseInventory.MdiParent = this.MdiParent;
                warehouseInventory.Show();
            }
            this.Cursor = Cursors.Default;
        }

        private async void MoveDocumentToWaitingQueueItem_Click(object sender, EventArgs e) {

            // The move is allowed only when the permission entry at index 4 has its bit set;
            // otherwise the permission message below is shown instead.
            if(_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[4].Bit_value.Value) {
                DXMenuItem item = sender as DXMenuItem;
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = ls.GetString("Question");
                args.Text = ls.GetString("ViewDocuments_moveDocumentToWaitingQueueQuestion");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                DialogResult result = XtraMessageBox.Show(args);
                if (result == DialogResult.Yes) {
                    List<DocumentHead> docList = (List<DocumentHead>)item.Tag;
                    this.Cursor = Cursors.AppStarting;

                    // Documents are moved one at a time, each awaited before the next. Every
                    // branch calls moveDocument, so each selected document is sent whatever its
                    // export flag.
                    foreach (DocumentHead document in docList) {
                        if (docList.Count == 1 && !document.marked_exported) {
                            _isAdmin = true;
                            await moveDocument(document);
                        } else if (!document.marked_exported) {
                            await moveDocument(document);
                        } else if (document.marked_exported) {
                            await moveDocument(document);
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            } else {
                XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MOVE_DOCUMENT_FROM_COMPLETED_TO_WAITING_ROOM"));
            }

        }

        /// <summary>
        /// Wraps one move, so a failure shows the document's ERP number with the error and the loop
        /// continues with the next document.
        /// </summary>
        private async Task moveDocument(DocumentHead document) {
            try {
                await moveDocumentToWaitingQueue(document.document_head_id);
            } catch (Exception exDoc) {
                XtraMessageBox.Show(String.Format(ls.GetString("ViewDocuments_moveDocumentToWaitingQueueErrorMsg1"), document.erp_head_number.ToString() + Environment.NewLine + exDoc.Message));
            }
        }

        /// <summary>
        /// Asks the service to move one document back to the waiting queue, identified by id and
        /// the current Windows user. On success it marks the grid row locally instead of reloading.
        /// Its own catch handles most errors, so moveDocument's handler sees only what escapes
        /// here.
        /// </summary>
        private async Task moveDocumentToWaitingQueue(int documentId) {
            try {
                string windowsUser = CommonFunctions.getWindowsUser();
                // Uses the two-argument overload, which builds a query with documentId and
                // windowsUser, not the filter controls.
                HttpResponseMessage response = await apiService.Client.GetAsync("moveDocumentToWaitingQueue" + ParseFilterQueryForUrl(documentId, windowsUser));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // update grid with new status
                    try {
                        // Finds the grid row by document id. If the search cannot finish at once,
                        // OnRowSearchComplete refreshes the row when it does.
                        int rowHandle = gvViewDocuments.LocateByValue("document_head_id", documentId, c => OnRowSearchComplete(c));

                        if (rowHandle != DevExpress.Data.DataController.OperationInProgress) {
                            DocumentHead document = (DocumentHead)gvViewDocuments.GetRow(rowHandle);
                            // Sets the local status to 108, which RowStyle and the status text
                            // show as rejected, then redraws only that row.
                            document.Status = 108;
                            gvViewDocuments.RefreshRow(rowHandle);
                        }
                    }
                    catch (Exception exMain) {
                        this.Cursor = Cursors.Default;
                        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exMain, null, "moveDocumentToWaitingQueue"));
                    }
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exMain) {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exMain, null, "moveDocumentToWaitingQueue"));
            }
        }


        /// <summary>
        /// Callback for a search that finished later; it refreshes the row only if the handle is
        /// still valid.
        /// </summary>
        private void OnRowSearchComplete(Object rh) {
            var rowHandle = (System.Int32)rh;
            if (gvViewDocuments.IsValidRowHandle(rowHandle))
                gvViewDocuments.RefreshRow(rowHandle);
        }

        /// <summary>
        /// Builds the waiting-queue query. For example, id 42 and user "u" give
        /// "?documentId=42&amp;windowsUser=u". Id 0 still counts because the check is &gt; -1, and
        /// an empty user is left out.
        /// </summary>
        private string ParseFilterQueryForUrl(int documentId, string windowsUser) {
            List<string> queryPairs = new List<string>();
            if (documentId > -1)
                queryPairs.Add("documentId=" + documentId.ToString());
            if (!String.IsNullOrEmpty(windowsUser))
                queryPairs.Add("windowsUser=" + windowsUser);
            if (queryPairs.Count > 0)
                return "?" + String.Join("&", queryPairs);
            else
                return "";
        }

        /// <summary>
        /// Expands the first three navigation groups, which by designer order are document type,
        /// product and customer. The product category and warehouse groups start collapsed.
        /// </summary>
        private void ViewDocuments_Load(object sender, EventArgs e) {
            for (int groupIndex = 0; groupIndex < navBarFilter.Groups.Count; groupIndex++) {
                NavBarGroup group = navBarFilter.Groups[groupIndex];

                switch (groupIndex) {
                    case 0:
                    case 1:
                    case 2:
                        {
                            group.Expanded = true;
                            break;
                        }
                    default:
                        {
                            group.Expanded = false;
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Builds labels for every position of the selected documents, lets the user review them in
        /// the PrintLabels dialog, then posts the reviewed list to the service. The chosen printer
        /// comes from the clicked item's caption.
        /// </summary>
        private async void PrintProducts_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;

            List<DocumentHead> docList = (List<DocumentHead>)item.Tag;
            List<PrintLabel> labelList = new List<PrintLabel>();
            this.Cursor = Cursors.AppStarting;

            int id_printer = GetPrinterFromPrinterName(item.Caption);

            foreach (DocumentHead document in docList)
            {
                // Same lazy position load as in gvViewDocuments_MasterRowGetChildList, but awaited
                // directly. The continuation already runs on the UI thread, so no BeginInvoke is
                // needed, and the list is complete before the labels are built.
                if (document.documentPositionList == null || document.documentPositionList.Count == 0)
                {
                    if (document.documentPositionList == null)
                    {
                        document.documentPositionList = new BindingList<DocumentPosition>();
                    }
                    List<DocumentPosition> tempList = await getPositionListForDocument(document.document_head_id);

                    if (tempList != null)
                    {
                        foreach (DocumentPosition file in tempList)
                        {
                            document.documentPositionList.Add(file);
                        }
                    }
                }
                // Label count depends on details: a position with three details yields three
                // labels, one per detail, and a position without details yields exactly one.
                foreach (DocumentPosition position in document.documentPositionList)
                {
                    bool noDetails = true;

                    // One label template per position. Each detail gets its own copy holding that
                    // detail's serial and due date.
                    Func<PrintLabel> newPrintLabel = () => new PrintLabel
                    {
                        Print = !position.product.do_not_print_by_default,
                        Id_document_head = document.document_head_id,
                        Erp_head = document.erp_head_number,
                        Label_amount = 1,
                        Amount_in_pack = 0,
                        Ordered_amount = position.sum_amount,
                        Id_printer = id_printer,
                        Id_product = position.product.product_id,
                        Code = position.product.code,
                        Name= position.Product_name,
                        Barcode= position.product_default_barcode,
                        Product = position.product
                    };
                    // Fallback label, used only when the position turns out to have no details.
                    PrintLabel printLabel = newPrintLabel();

                    foreach (DocumentPositionDetail details in position.positionDetailsDataList)
                    {
                        noDetails = false;

                        // Each detail gets its own fresh copy, so setting a serial on one label
                        // cannot leak into another.
                        PrintLabel detailLabel = newPrintLabel();
                        detailLabel.Serial = details.serial;
                        if (details.serial != null)
                        {
                            // A due date is set only alongside a serial. It is turned into text
                            // with DateTime's current-culture ToString, not a fixed format.
                            detailLabel.Serial_due_date = details.serial_due_date.HasValue ? details.serial_due_date.ToString() : null;
                        }
                        labelList.Add(detailLabel);
                    }

                    if (noDetails)
                    {
                        labelList.Add(printLabel);
                    }
                }


            }


            // The dialog receives the built labels and the printer id. After OK, its own
            // _printLabelList, not labelList, is what gets posted.
            using (PrintLabels frmPrintLabels = new PrintLabels(_settings, _mainRibbonControl, labelList,id_printer))
            {
                if (frmPrintLabels.ShowDialog() == DialogResult.OK)
                {
                    if (frmPrintLabels._printLabelList != null)
                    {
                        try
                        {
                            // Sends the labels as a JSON body. Success and failure are only
                            // reported to the user; nothing in the grid changes.
                            HttpResponseMessage response = await apiService.Client.PostAsJsonAsync(
                                string.Format("printer/print_label"),
                                frmPrintLabels._printLabelList);

                            if (response.IsSuccessStatusCode)
                            {
                                XtraMessageBox.Show(ls.GetString("Picking_PrintSuccessful"));
                                this.Cursor = Cursors.Default;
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
                            XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "PrintProducts_Click"));
                        }
                    }
                }
            }

            // Resets the cursor on every exit path, including a cancelled dialog and an empty
            // label list.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns a submenu caption back into a printer id. For example, "2. Office" splits at the
        /// dots, "2" parses to 2, and the method returns printerList[1].Printer_id. Any dots inside
        /// the printer name do not matter, because only the first part is read. A caption without a
        /// leading number returns -1.
        /// </summary>
        private int GetPrinterFromPrinterName(string printerName)
        {
            int id_printer = -1;
            if (printerName.Contains("."))
            {
                string[] parts = printerName.Split('.');
                if (parts.Length >= 2)
                {
                    int listIndex = -1;
                    // A failed parse sets listIndex to 0, which the > 0 check then rejects, so the
                    // result stays -1.
                    Int32.TryParse(parts[0], out listIndex);

                    if (listIndex != -1 && listIndex > 0)
                        id_printer = printerList[listIndex - 1].Printer_id;
                }
            }
            return id_printer;
        }
    }
}
