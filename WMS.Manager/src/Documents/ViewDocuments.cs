/*
 * Shows a filterable grid of document heads fetched from the manager web API, with navigation-bar
 * panels for customer, product, category, warehouse, document type, date, status and export
 * filters. The constructor builds the API clients and calls FillControls. FillControls fills the
 * fixed combo lists, starts loading document types, awaits the default-date setting, sets the date
 * filters and then calls InitGrid. InitGrid binds an empty list and starts three separate
 * requests: documents, printers and print template types. ParseFilterQueryForUrl turns the filter
 * controls into a query string, and getDocuments rebinds the grid with each response, applying
 * column captions and layout once on the first success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents {
    public partial class ViewDocuments : DevExpress.XtraEditors.XtraForm {
        #region Constants
        /// <summary>
        /// Passed to GridLocalisation.InitGrid together with the grid control's name plus .xml as
        /// the layout file name.
        /// </summary>
        private const string FormName = "ViewDocuments";

        /// <summary>
        /// Grid column field names looked up by name in getDocuments after a load with rows. The
        /// close date column also becomes the descending sort column, and the close, insert and
        /// marked-exported columns get the general date and time format.
        /// </summary>
        private const string _closeDtColumn = "closeDt";
        private const string _insertDtColumn = "insertDt";
        private const string _lastChangeDocumentDetailColumn = "last_change";
        private const string _markedExportedDtColumn = "marked_exported_date";
        #endregion Constants

        #region Controls
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProduct;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbProductType;
        private DevExpress.XtraEditors.LabelControl lblProductType;
        private DevExpress.XtraEditors.TextEdit txtProductSerial;
        private DevExpress.XtraEditors.LabelControl lblProductSerial;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.LabelControl lblCustomerCode;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.ButtonEdit txtProductCategory2;
        private DevExpress.XtraEditors.LabelControl lblProductCategory2;
        private DevExpress.XtraEditors.ButtonEdit txtProductCategory1;
        private DevExpress.XtraEditors.LabelControl lblProductCategory1;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterCustomer;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterProductCategory;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcViewDocuments;
        private DevExpress.XtraEditors.TextEdit txtCustomerName;
        private DevExpress.XtraEditors.TextEdit txtCustomerCode;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterDocumentType;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterWarehouse;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.TextEdit txtWarehouseName;
        private DevExpress.XtraEditors.LabelControl lblWarehouseName;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl lblDocumentType;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewDocuments;
        private System.Windows.Forms.BindingSource documentHeadBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txtProductBarcode;
        private DevExpress.XtraEditors.LabelControl lblProductBarcode;
        private DevExpress.XtraEditors.TextEdit txtCourierPackageNumber;
        private DevExpress.XtraEditors.LabelControl lblCourierPackageNumber;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtErpNumber;
        private DevExpress.XtraEditors.LabelControl lblErpNumber;
        private DevExpress.XtraEditors.TextEdit txtWmsNumber;
        private DevExpress.XtraEditors.LabelControl lblWmsNumber;
        private DevExpress.XtraEditors.ComboBoxEdit cbProductStatus;
        private DevExpress.XtraEditors.LabelControl lblProductStatus;
        private DevExpress.XtraEditors.CheckEdit ceDocumentMarkedAsExported;
        private DevExpress.XtraEditors.CheckEdit ceDeliveryErrorOnly;
        private DevExpress.XtraEditors.TextEdit teClosedBy;
        private DevExpress.XtraEditors.LabelControl lblClosedBy;
        private DevExpress.XtraEditors.TextEdit teCreatedBy;
        private DevExpress.XtraEditors.LabelControl lblCreatedBy;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbDocumentType;
        private DevExpress.XtraEditors.DateEdit dateToPicker;
        private DevExpress.XtraEditors.LabelControl lblDateTo;
        private DevExpress.XtraEditors.DateEdit dateCreatedPicker;
        private DevExpress.XtraEditors.LabelControl lblDateCreated;
        private DevExpress.XtraEditors.ButtonEdit lueWarehouseCode;
        private DevExpress.XtraEditors.ButtonEdit txtProductCode;
        private System.ComponentModel.IContainer components = null;
        #endregion Controls

        #region Services

        /// <summary>
        /// The three clients share the same settings but use different service paths; document,
        /// setting, printer and template requests go through apiService, and the document type list
        /// comes from apiServiceDocumentSetting.
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceDocumentSetting = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;

        #endregion Services

        #region Localised Strings
        /// <summary>
        /// Built from _settings.CInfo in the constructor before any control is filled, since every
        /// caption, combo entry and message lookup goes through it.
        /// </summary>
        LocalisedString ls = null;       // language resource file
        #endregion Localised Strings

        #region Lists
        /// <summary>
        /// List currently bound to the grid; a null response body is replaced by an empty list, so
        /// it is not left null after a successful request.
        /// </summary>
        private List<DocumentHead> _responseDocumentList = null;
        /// <summary>
        /// Passed with columnCaptions to RenameAndHideColumns, which only runs on the first
        /// successful load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        private List<string> level1hiddenColumns = new List<string>();
        private Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();

        private List<string> level2hiddenColumns = new List<string>();
        private Dictionary<string, string> level2ColumnCaptions = new Dictionary<string, string>();

        private bool _isAdmin = false;
        /// <summary>
        /// Stays true until the first successful documents response, so column renaming and the
        /// second layout initialisation run once per form instance; failed requests leave it true.
        /// </summary>
        private bool firstLoad = true;

        /// <summary>
        /// Filled by getPrintersAsync; it stays null until that response arrives and keeps its old
        /// value if the request fails.
        /// </summary>
        private List<Printer> printerList = null;

        /// <summary>
        /// Default-date mode read from the default_date_start setting: 0 is today, 1 the first day
        /// of the month, 2 the first day of the year. The -1 start value means nothing was loaded,
        /// and SetDefaultFilterDates then falls back to today.
        /// </summary>
        private int defaultDateStart = -1;

        /// <summary>
        /// Sent as the warehouseCode filter instead of the text of any control; an empty string
        /// adds no parameter.
        /// </summary>
        private string _warehouseCode = "";

        /// <summary>
        /// Document head id to focus after the next load; scrollToSelectedErpSettingId consumes it
        /// and resets it to null, so it applies to one load only.
        /// </summary>
        private int? _selectedDocumentHeadId = null;

        #endregion Lists


        /// <summary>
        /// The localised strings must exist before LocaliseFormControls and the combo fillers, and
        /// the API clients before any request. FillControls is async void, so the constructor
        /// returns while loading continues on the UI thread.
        /// </summary>
        public ViewDocuments(WmsSettings settings, RibbonControl ribbonControl) {
            _settings = settings;
            _mainRibbonControl = ribbonControl;

            // localised text
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();

            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");

            LocaliseFormControls();
            FillControls();
        }

        /// <summary>
        /// getGeneralSetting is awaited so defaultDateStart is known before SetDefaultFilterDates,
        /// and the dates are set before InitGrid builds the first query from them.
        /// FillDocumentTypes is not awaited, so the first query may be built before the document
        /// types arrive.
        /// </summary>
        private async void FillControls() {
            FillProductTypes();
            FillNumberOfRows();
            FillDocumentTypes();
            FillProductStatus();
            
            await getGeneralSetting();
            SetDefaultFilterDates();
            
            InitGrid();
        }

        #region "Setup form"

        /// <summary>
        /// The last entry is the localised show-all text; ParseFilterQueryForUrl treats the last
        /// index as no row limit, so new limits must go before it. Index 0 is selected, so the
        /// first load asks for 100 rows.
        /// </summary>
        private void FillNumberOfRows() {
            ComboBoxItemCollection items = cbShowNumberOfRows.Properties.Items;

            // EndUpdate sits in finally so the item list leaves update mode even if a string
            // lookup throws.
            items.BeginUpdate();
            try {
                items.Add("100");
                items.Add("1000");
                items.Add("5000");
                items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally {
                items.EndUpdate();
            }

            cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// The first entry, with Id -1, stands for all statuses and is skipped by
        /// ParseFilterQueryForUrl. No item is preselected, so SelectedItem is null and no status
        /// filter is sent until the user picks one.
        /// </summary>
        private void FillProductStatus() {
            try {
                cbProductStatus.Properties.Items.Clear();
                cbProductStatus.Properties.Items.Add(new ProductStatus() { Id = -1, LocalisedName = ls.GetString("Status_ALL_DOCUMENTS") });
                List<ProductStatus> list = new List<ProductStatus>();
                #region items
                list.Add(new ProductStatus() { Id = EnumStatus.ACTIVE_DOCUMENT, Name = "Active document", LocalisedName = ls.GetString("Status_ACTIVE_DOCUMENT") });
                list.Add(new ProductStatus() { Id = EnumStatus.CLOSED_DOCUMENT, Name = "Closed document", LocalisedName = ls.GetString("Status_CLOSED_DOCUMENT") });
                list.Add(new ProductStatus() { Id = 112, Name = "Onhold document", LocalisedName = ls.GetString("Status_ON_HOLD_DOCUMENT") });
                #endregion
                cbProductStatus.Properties.Items.AddRange(list);
            } catch (Exception exc) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "FillProductTypes"));
            }
        }

        /// <summary>
        /// Product types are fixed here with ids 1 to 4 after the all entry with Id -1; the Id, not
        /// the short code, is what ParseFilterQueryForUrl sends as productType.
        /// </summary>
        private void FillProductTypes() {
            try {
                cbProductType.Properties.Items.Clear();
                cbProductType.Properties.Items.Add(new ProductType() { Id = -1, LocalisedName = ls.GetString("ProductType_All") });
                List<ProductType> list = new List<ProductType>();
                #region items
                list.Add(new ProductType() { Id = 1, Short_code = "N", LocalisedName = ls.GetString("ProductType_N") });
                list.Add(new ProductType() { Id = 2, Short_code = "K", LocalisedName = ls.GetString("ProductType_K") });
                list.Add(new ProductType() { Id = 3, Short_code = "S", LocalisedName = ls.GetString("ProductType_S") });
                list.Add(new ProductType() { Id = 4, Short_code = "E", LocalisedName = ls.GetString("ProductType_E") });
                #endregion
                cbProductType.Properties.Items.AddRange(list);

                Cursor = Cursors.Default;
            } catch (Exception exc) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "FillProductTypes"));
            }
        }
        /// <summary>
        /// Fills the checked combo from a dictionary keyed by erp_setting_id and shown as the ERP
        /// document type, a dash and the title. The checked values that ParseFilterQueryForUrl
        /// joins are therefore these ids.
        /// </summary>
        private async void FillDocumentTypes() {
            try {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiServiceDocumentSetting.Client.GetAsync("documents/list");
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Document> documentTypeList = JsonConvert.DeserializeObject<List<Document>>(responseData);

                    Dictionary<int, string> documentTypeListResult = new Dictionary<int, string>();
                    // Dictionary.Add throws on a repeated erp_setting_id; the catch below then
                    // shows the error and the combo gets no data source.
                    foreach (Document documentType in documentTypeList)
                        documentTypeListResult.Add(documentType.erp_setting_id, documentType.erp_document_type + " - " + documentType.title);

                    cbDocumentType.Properties.DataSource = documentTypeListResult;
                    // Key and Value are the property names of the KeyValuePair entries the combo
                    // reads from the dictionary.
                    cbDocumentType.Properties.ValueMember = "Key";
                    cbDocumentType.Properties.DisplayMember = "Value";
                    // No entries are checked afterwards, so the document type filter starts empty.
                    cbDocumentType.EditValue = null;

                    Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception exc) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "FillDocumentTypes"));
            }
        }
        #endregion

        #region "Setup grid"

        /// <summary>
        /// dateTo is cleared so the range has no end, and the start date comes from
        /// defaultDateStart. Example: with mode 1 on the 20th of a month, the start becomes
        /// midnight on the 1st of that month; with mode 2, it becomes midnight on the first day of
        /// the current year.
        /// </summary>
        private void SetDefaultFilterDates() {
            try {
                // In filter Dates, for default values
                dateToPicker.EditValue = null;
                switch (defaultDateStart) {

                // DateTime.Now includes the time of day, but ParseFilterQueryForUrl sends only the
                // yyyy-MM-dd part.
                case 0:
                    // date
                    dateCreatedPicker.DateTime = DateTime.Now;
                    break;

                case 1:
                    // month
                    dateCreatedPicker.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    break;

                case 2:
                    // year
                    dateCreatedPicker.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
                    break;

                default:
                    dateCreatedPicker.DateTime = DateTime.Now;
                    break;
                }
            } catch (Exception exc) {
                XtraMessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Binds an empty DocumentHead list before the layout is initialised. The three requests
        /// that follow are started without awaiting, so they can complete in any order.
        /// </summary>
        private void InitGrid() {
            ///Create empty list for grid
            gcViewDocuments.DataSource = new List<DocumentHead>();

            //init the gridview           
            GridLocalisation gridLoc = new GridLocalisation();
            gridLoc.InitGrid(gcViewDocuments, FormName, gcViewDocuments.Name + ".xml");

            // The query reflects the filter controls as they stand after SetDefaultFilterDates, so
            // the first load is limited by the default start date and the first row-count choice.
            getDocuments(ParseFilterQueryForUrl());
            getPrintersAsync();
            getPrintTemplateTypes();
        }
        #endregion

        #region methods

        /// <summary>
        /// Collects only filled filters into a dictionary whose keys already end in '=', trimming
        /// text values, and hands it to UriFriendly.getParameterString to build the string appended
        /// to viewdocuments. Empty or whitespace-only text boxes add nothing.
        /// </summary>
        private string ParseFilterQueryForUrl() {
            string dateFormat = "yyyy-MM-dd";

            //Build URL
            Dictionary<string, string> parametersDictionary = new Dictionary<string, string>();

            //customer fields
            if (!string.IsNullOrEmpty(txtCustomerCode.Text.Trim())) parametersDictionary.Add("customerCode=", txtCustomerCode.Text.Trim());
            if (!string.IsNullOrEmpty(txtCustomerName.Text.Trim())) parametersDictionary.Add("customerName=", txtCustomerName.Text.Trim());

            //filter
            //cbDocumentType
            List<object> selectedDocumentTypes = cbDocumentType.Properties.Items.GetCheckedValues();
            // Checked ids are joined with commas in the order GetCheckedValues returns them;
            // checking ids 3 and 7 sends documentType as 3,7.
            if (selectedDocumentTypes.Count > 0) {
                string docTypes = "";
                for (int i = 0; i < selectedDocumentTypes.Count; i++) {
                    if (docTypes == "")
                        docTypes = string.Format("{0}", selectedDocumentTypes[i]);
                    else
                        docTypes = string.Format("{0},{1}", docTypes, selectedDocumentTypes[i]);
                }
                parametersDictionary.Add("documentType=", docTypes);
            }

            // Dates are formatted as yyyy-MM-dd, so the time of day set by SetDefaultFilterDates
            // is dropped.
            if (dateCreatedPicker.EditValue != null) {
                parametersDictionary.Add("dateCreated=", ((DateTime)dateCreatedPicker.EditValue).ToString(dateFormat));
            }

            if (dateToPicker.EditValue != null) {
                parametersDictionary.Add("dateTo=", ((DateTime)dateToPicker.EditValue).ToString(dateFormat));
            }

            if (!string.IsNullOrEmpty(txtProductCode.Text.Trim())) parametersDictionary.Add("productCode=", txtProductCode.Text.Trim());
            if (!string.IsNullOrEmpty(txtProductName.Text.Trim())) parametersDictionary.Add("productName=", txtProductName.Text.Trim());
            if (!string.IsNullOrEmpty(txtProductSerial.Text.Trim())) parametersDictionary.Add("productSerialOrLot=", txtProductSerial.Text.Trim());

            if (!string.IsNullOrEmpty(txtProductBarcode.Text.Trim())) parametersDictionary.Add("productBarcode=", txtProductBarcode.Text.Trim());

            // The -1 entry is the all item added first in FillProductTypes, so it sends no filter.
            if (cbProductType.SelectedItem != null) {
                if (((ProductType)cbProductType.SelectedItem).Id != -1) {
                    parametersDictionary.Add("productType=", ((ProductType)cbProductType.SelectedItem).Id.ToString());
                }
            }

            // As with product type, the -1 all entry sends nothing; any other selection sends its
            // numeric Id.
            if (cbProductStatus.SelectedItem != null) {
                if (((ProductStatus)cbProductStatus.SelectedItem).Id != -1) {
                    parametersDictionary.Add("productStatus=", ((ProductStatus)cbProductStatus.SelectedItem).Id.ToString());
                }
            }

            if (!string.IsNullOrEmpty(txtProductCategory1.Text.Trim()))
                parametersDictionary.Add("productCategory1=", txtProductCategory1.Text.Trim());

            if (!string.IsNullOrEmpty(txtProductCategory2.Text.Trim()))
                parametersDictionary.Add("productCategory2=", txtProductCategory2.Text.Trim());

            // The warehouse code comes from _warehouseCode, not from the text of lueWarehouseCode.
            if (!string.IsNullOrEmpty(_warehouseCode)) parametersDictionary.Add("warehouseCode=", _warehouseCode);
            if (!string.IsNullOrEmpty(txtWarehouseName.Text.Trim())) parametersDictionary.Add("warehouseName=", txtWarehouseName.Text.Trim());

            if (!string.IsNullOrEmpty(txtCourierPackageNumber.Text.Trim()))
                parametersDictionary.Add("courierPackageNumber=", txtCourierPackageNumber.Text.Trim());

            if (!string.IsNullOrEmpty(teCreatedBy.Text.Trim()))
                parametersDictionary.Add("createdBy=", teCreatedBy.Text.Trim());

            if (!string.IsNullOrEmpty(teClosedBy.Text.Trim()))
                parametersDictionary.Add("closedBy=", teClosedBy.Text.Trim());

            // Every choice except the last show-all entry sends its text as the row limit; for
            // example, index 0 sends 100 and index 2 sends 5000.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1) {
                parametersDictionary.Add("numberOfRows=", cbShowNumberOfRows.SelectedItem.ToString());
            }

            if (!string.IsNullOrEmpty(txtWmsNumber.Text.Trim())) parametersDictionary.Add("wmsNumber=", txtWmsNumber.Text.Trim());
            if (!string.IsNullOrEmpty(txtErpNumber.Text.Trim())) parametersDictionary.Add("erpNumber=", txtErpNumber.Text.Trim());

            // Unchecked boxes send nothing, so neither flag is ever sent as false; the
            // marked-exported flag is sent as 1 and the delivery-error flag as true.
            if (ceDocumentMarkedAsExported.Checked) {
                parametersDictionary.Add("documentMarkedAsExported=", "1");
            }

            if (ceDeliveryErrorOnly.Checked) {
                parametersDictionary.Add("deliveryErrorOnly=", "true");
            }

            return UriFriendly.getParameterString(parametersDictionary);
        }

        /// <summary>
        /// Every path restores the cursor and hides the loading panel. On success, the method
        /// updates the ribbon row count, applies the one-time column setup, sorts and formats the
        /// date columns, and then refocuses a remembered document.
        /// </summary>
        private async void getDocuments(string parametersUrl) {
            Cursor = Cursors.AppStarting;
            gvViewDocuments.ShowLoadingPanel();

            try {
                // The string from ParseFilterQueryForUrl is appended directly to the viewdocuments
                // path.
                HttpResponseMessage response = await apiService.Client.GetAsync("viewdocuments" + parametersUrl);

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<DocumentHead> responseDocumentHeadList = JsonConvert.DeserializeObject<List<DocumentHead>>(responseData);

                    // A JSON null body gives an empty list, so the grid and the row count show
                    // zero instead of keeping the old rows.
                    if (responseDocumentHeadList != null) _responseDocumentList = responseDocumentHeadList; else _responseDocumentList = new List<DocumentHead>();

                    gcViewDocuments.DataSource = _responseDocumentList;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewDocuments);

                    // Runs once per form: captions and hidden columns are applied using the layout
                    // file under the ViewDocuments folder, and then InitGrid is called again with
                    // the same arguments as in the form's InitGrid.
                    if (firstLoad) {
                        string xmlFilePath = @"ViewDocuments\" + gvViewDocuments.Name + ".xml";
                        new GridLocalisation().RenameAndHideColumns(gvViewDocuments, columnCaptions, hiddenColumns, xmlFilePath);

                        GridLocalisation gridLoc = new GridLocalisation();
                        gridLoc.InitGrid(gcViewDocuments, FormName, gcViewDocuments.Name + ".xml");
                        firstLoad = false;
                    }

                    // Columns are looked up by name only when rows are present. The newest close
                    // date is shown first, the three date columns use the general short date and
                    // time format, and the view returns to the top row.
                    if (gvViewDocuments.DataSource != null && gvViewDocuments.DataRowCount > 0) {
                        gvViewDocuments.Columns[_closeDtColumn].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                        gvViewDocuments.Columns[_closeDtColumn].DisplayFormat.FormatString = "g";
                        gvViewDocuments.Columns[_insertDtColumn].DisplayFormat.FormatString = "g";
                        gvViewDocuments.Columns[_markedExportedDtColumn].DisplayFormat.FormatString = "g";
                        gvViewDocuments.TopRowIndex = 0;
                    }

                    Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();

                    // Called after binding and sorting so that row handles follow the displayed
                    // order.
                    scrollToSelectedErpSettingId();
                } else {
                    // A non-success response shows only the error code and leaves the previous
                    // rows bound.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvViewDocuments.HideLoadingPanel();
                }
            } catch (Exception exc) {
                Cursor = Cursors.Default;
                gvViewDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getDocuments"));
            }
        }

        /// <summary>
        /// Walks row handles from the top and focuses the first data row whose document_head_id
        /// equals the remembered id. If none matches, focus stays where it was, and the id is
        /// cleared either way.
        /// </summary>
        private void scrollToSelectedErpSettingId() {
            if (_selectedDocumentHeadId != null) {
                for (int rowHandle = 0; rowHandle < gvViewDocuments.RowCount; rowHandle++) {

                    // Only data rows are cast to DocumentHead; other row kinds are passed over.
                    if (gvViewDocuments.IsDataRow(rowHandle)) {
                        DocumentHead documentHead = (DocumentHead)gvViewDocuments.GetRow(rowHandle);
                        if (documentHead != null) {
                            if (documentHead.document_head_id == (int)_selectedDocumentHeadId) {
                                gvViewDocuments.FocusedRowHandle = rowHandle;
                                break;
                            }
                        }
                    }
                }
                _selectedDocumentHeadId = null;
            }
        }

        /// <summary>
        /// Reads default_date_start as a JSON string and parses it into defaultDateStart, returning
        /// true on a success status and false otherwise. A non-success status shows no message, and
        /// a null value also keeps -1. For example, a JSON string holding 1 selects the first day
        /// of the month.
        /// </summary>
        private async Task<bool> getGeneralSetting() {
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync("general-setting/get/default_date_start");

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    string tmpDefaultDateStart = JsonConvert.DeserializeObject<string>(responseData);

                    // int.Parse throws on a non-numeric value; the catch then shows the error and
                    // the method returns false, leaving defaultDateStart unchanged.
                    if (tmpDefaultDateStart != null) defaultDateStart = int.Parse(tmpDefaultDateStart);
                    return true;
                }
            } catch (Exception exc) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getGeneralSetting"));
            }
            return false;
        }

        /// <summary>
        /// Loads the printers into printerList; on a non-success status or an exception,
        /// printerList keeps its previous value and the error code or exception detail is shown.
        /// </summary>
        async void getPrintersAsync() {
            try {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("printer/list");

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    printerList = JsonConvert.DeserializeObject<List<Printer>>(responseData);
                    Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }

            } catch (Exception exc) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getPrintersAsync"));
            }
        }

        private List<PrintTemplateTypes> _templateTypes;
        /// <summary>
        /// Loads the print template types and sorts them by description using string.CompareTo,
        /// which follows current-culture ordering. It returns true only on a success status and
        /// shows the error code or exception detail otherwise.
        /// </summary>
        public async Task<bool> getPrintTemplateTypes() {
            Cursor = Cursors.AppStarting;
            try {
                HttpResponseMessage response = await apiService.Client.GetAsync("report-editor/print-template-types/get");

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    if (_templateTypes == null) _templateTypes = new List<PrintTemplateTypes>();
                    _templateTypes = JsonConvert.DeserializeObject<List<PrintTemplateTypes>>(responseData);

                    _templateTypes.Sort((x, y) => x.description.CompareTo(y.description));

                    Cursor = Cursors.Default;
                    return true;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception exc) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(exc, null, "getPrintTemplateTypes"));
            }
            return false;
        }
        #endregion
    }
}
