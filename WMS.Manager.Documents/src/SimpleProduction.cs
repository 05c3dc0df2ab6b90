/*
 * Lists simple-production document heads from the manager API in a master grid and lets each row
 * expand into its linked issue, receive and excess documents, which are fetched lazily. The
 * constructor localises captions, fills the filter controls and then triggers the first load, so
 * the filter controls must hold values before any query string is built. Filter, clear and export
 * buttons drive the header query and the grid export. A row context menu sends selected documents
 * to the waiting queue and marks their rows as rejected. Double-clicking a head or a linked row
 * opens the matching document form as an MDI sibling.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using WMS.Domain;
using static WMS.Domain.IFC;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Data;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using System.ComponentModel;

namespace WMS.Manager.Documents
{
    public partial class SimpleProduction : XtraForm
    {
        #region Variables

        /// <summary>
        /// Key under which the grid layout is loaded in InitGrid and saved on closing, so both
        /// calls must keep using the same value.
        /// </summary>
        private const string FormName = "SimpleProduction";

        /// <summary>
        /// Field names of grid columns that get a sort order or the "g" date format after each
        /// load; a missing column name makes the indexer return null and the load ends in the catch
        /// block.
        /// </summary>
        private const string _closeDtColumn = "closeDt";
        private const string _insertDtColumn = "insertDt";

        /// <summary>
        /// Date column of nested position detail views, formatted in
        /// gvPositions_MasterRowGetRelationDisplayCaption.
        /// </summary>
        private const string _lastChangeDocumentDetailColumn = "last_change";

        private const string _markedExportedDtColumn = "marked_exported_date";

        /// <summary>
        /// Client for the "/ManagerApi.svc/" endpoint; it serves the header list, the
        /// linked-document searches and the waiting-queue call.
        /// </summary>
        private ApiService apiService                           = null;
        private ApiService apiServiceMasterData                 = null;
        private ApiService apiServiceDocumentSetting            = null;


        /// <summary>
        /// Settings passed in by the host; they supply the culture for ls and are handed on to
        /// every document form opened from this one.
        /// </summary>
        private WmsSettings _settings                           = null;
        private RibbonControl _mainRibbonControl                = null;
        /// <summary>
        /// Translator built from the settings culture; every caption, message and relation name in
        /// this form goes through it.
        /// </summary>
        private LocalisedString ls                              = null;

        // Header list bindingsorce
        private List<SimpleProductionDocumentHead> _responseDocumentList = null;

        // Hide and rename columns
        private List<string> hiddenColumns                      = new List<string>();
        /// <summary>
        /// Maps upper-case field names to translated captions for the master grid;
        /// RenameAndHideColumns applies it together with hiddenColumns after every load.
        /// </summary>
        private Dictionary<string, string> columnCaptions       = new Dictionary<string, string>();

        /// <summary>
        /// Caption and hidden-column sets for the first detail level (linked documents) and for the
        /// level below it (positions); they are used when detail views are created or expanded.
        /// </summary>
        private List<string> level1hiddenColumns                = new List<string>();
        private Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        private List<string> level2hiddenColumns                = new List<string>();
        private Dictionary<string, string> level2ColumnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Assigned nowhere in the code shown and never read, so it stays null.
        /// </summary>
        private Dictionary<string, string> productTypesCaptions = null;

        /// <summary>
        /// Becomes true after one successful admin prompt and stays true for the life of the form,
        /// so later moves of unexported documents skip the prompt.
        /// </summary>
        private bool _isAdmin                                   = false;

        #endregion
        #region Class constructor, control fillers and initializers

        // Class constructor
        public SimpleProduction(WmsSettings settings, RibbonControl ribbonControl)
        {
            // Settings and ls have to be ready before InitializeComponent and the localisation
            // steps that follow, which read captions through ls.
            _settings = settings;

            _mainRibbonControl = ribbonControl;

            // ls is created before the controls exist because LocaliseFormControls, which runs
            // after InitializeComponent, needs it.
            ls = new LocalisedString(_settings.CInfo);

            // Designer controls have to exist before the API clients, localisation and filling
            // steps below, since all of them touch those controls.
            InitializeComponent();
            
            // Each service is bound to its own relative endpoint path; requests such as
            // "simple_production/documents" are resolved against that base.
            apiService              = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceMasterData    = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");


            // The order matters: FillControls has to run before InitGrid because InitGrid's first
            // query reads the row-count combo, and with no selection that read would fail.
            LocaliseFormControls();
            FillControls();
            InitGrid();
        }

        // Fill controls outside of "InitializeComponent()"
        private void FillControls()
        {
            // Fills the row-limit choices and sets the created-date picker to today, so the first
            // automatic query is already filtered by date.
            FillNumberOfRows();
            SetDefaultFilterDates();
        }

        // Fill "Number of rows" combobox
        private void FillNumberOfRows()
        {
            // BeginUpdate/EndUpdate inside try/finally add the four items as one batch and close
            // the batch even when an add throws.
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = cbShowNumberOfRows.Properties.Items;
            coll.BeginUpdate();
            try
            {
                coll.Add("100");
                coll.Add("1000");
                coll.Add("5000");
                // The translated "show all" entry has to stay last, because ParseFilterQueryForUrl
                // treats the last index as "no row limit".
                coll.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                coll.EndUpdate();
            }

            // Selects "100" so that the first load is limited to 100 rows.
            cbShowNumberOfRows.SelectedIndex = 0;
        }

        // Set Default Dates for pickers
        private void SetDefaultFilterDates()
        {
            try
            {
                // Today's date becomes the default filter value; btnClear_Click restores the same
                // value after clearing.
                dateCreatedPicker.DateTime = DateTime.Now;
            }
            catch(Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        // Init Grid: set bindings source
        private void InitGrid()
        {
            // An empty typed list is bound first so the grid has its columns before the saved
            // layout is applied and before the async load returns.
            gcSimpleProduction.DataSource = new List<SimpleProductionDocumentHead>();

            GridLocalisation gridLocalisation           = new GridLocalisation();
            // Restores the saved layout under FormName; SimpleProduction_FormClosing saves it
            // under the same key.
            gridLocalisation.InitGrid(gcSimpleProduction, FormName, gcSimpleProduction.Name + ".xml");

            // Starts the first fetch without waiting for it; getDocuments is async void, so the
            // constructor returns while the request is still running.
            getDocuments(ParseFilterQueryForUrl());
        }

        // Parse filter query for URL
        private string ParseFilterQueryForUrl()
        {
            // Dates are sent as yyyy-MM-dd, for example 2024-03-05; only the date part of the
            // picker value takes part in the query.
            string dateFormat = "yyyy-MM-dd";
            // Every key carries its trailing "=", and UriFriendly.getParameterString turns the
            // dictionary into the query suffix.
            Dictionary<string, string> filter_query = new Dictionary<string, string>();

 
            // A cleared picker leaves EditValue null and the date filter out, so headers from all
            // dates are queried.
            if (dateCreatedPicker.EditValue != null)
            {
                filter_query.Add("dateCreated=", ((DateTime)dateCreatedPicker.EditValue).ToString(dateFormat));
            }

            // Whitespace-only input is treated as no WMS-number filter, and a typed number is sent
            // trimmed.
            if(!String.IsNullOrEmpty(txtWmsNumber.Text.Trim()))
                filter_query.Add("wmsNumber=", txtWmsNumber.Text.Trim());
            
            // Every entry except the last sends its value as the limit. Index 1 sends
            // numberOfRows=1000, while index 3, the "show all" entry, leaves the parameter out so
            // no limit is sent.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1)
                filter_query.Add("numberOfRows=", cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(filter_query);
        }

        // Parse production query for URL
        private string ProductionParseFilterQueryForUrl(int documentId, int productionType)
        {
            // Builds the query for one linked-document search, for example documentHeadId=57
            // together with the production type value of PRODUCTION_TYPE.SALE.
            Dictionary<string, string> filter_query = new Dictionary<string, string>();

            filter_query.Add("documentHeadId=", documentId.ToString());
            filter_query.Add("productionType=", productionType.ToString());

            return UriFriendly.getParameterString(filter_query);
        }

        // Get documents
        private async void getDocuments(string parametersUrl)
        {
            // While the request runs, the busy cursor and the grid's loading panel are shown; each
            // of the three exit paths below sets both back.
            this.Cursor = Cursors.AppStarting;
            this.gvSimpleProduction.ShowLoadingPanel();

            try
            {
                // Relative path on the manager API, with the filter suffix from
                // ParseFilterQueryForUrl appended.
                HttpResponseMessage response = await apiService.Client.GetAsync("simple_production/documents" + parametersUrl);
				if (response.IsSuccessStatusCode)
				{
					string responseData = response.Content.ReadAsStringAsync().Result;
                    // A JSON body of "null" deserialises to null and is replaced with an empty
                    // list, so the grid is never bound to null.
                    List<SimpleProductionDocumentHead> responseDocumentHeadList = JsonConvert.DeserializeObject<List<SimpleProductionDocumentHead>>(responseData);
                    if (responseDocumentHeadList != null)
                        _responseDocumentList = responseDocumentHeadList;
                    else
                        _responseDocumentList = new List<SimpleProductionDocumentHead>();
                    
                    // Binding a new list replaces the previous results completely; nothing from an
                    // earlier filter is kept.
                    gcSimpleProduction.DataSource = _responseDocumentList;

                    // Shows the new row count on the main ribbon; SimpleProduction_Activated does
                    // the same when the user switches back to this form.
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvSimpleProduction);

                    string xmlFilePath = "ViewDocuments\\" + gvSimpleProduction.Name + ".xml";

                    GridLocalisation gridLocalisation = new GridLocalisation();
                    // Captions and hidden columns are applied again after each bind, because
                    // rebinding can recreate columns from the new data source.
                    gridLocalisation.RenameAndHideColumns(gvSimpleProduction, columnCaptions, hiddenColumns, xmlFilePath);

                    // The newest closed documents come first; "g" shows date plus short time in
                    // the current culture.
                    gvSimpleProduction.Columns[_closeDtColumn].SortOrder						= ColumnSortOrder.Descending;

                    gvSimpleProduction.Columns[_closeDtColumn].DisplayFormat.FormatString		= "g";
                    
                    gvSimpleProduction.Columns[_insertDtColumn].DisplayFormat.FormatString  	= "g";
                    gvSimpleProduction.Columns[_markedExportedDtColumn].DisplayFormat.FormatString = "g";

                    // Scrolls back to the first row so a new result set is not shown from an old
                    // scroll position.
                    gvSimpleProduction.TopRowIndex = 0;

                    this.Cursor = Cursors.Default;
                    this.gvSimpleProduction.HideLoadingPanel();
                }
				else
				{
					// Only the error code is shown to the user; the grid keeps whatever it was
					// bound to before.
					CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

					XtraMessageBox.Show(errorDetail.eCode);
					this.Cursor = Cursors.Default;
                    this.gvSimpleProduction.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
				this.Cursor = Cursors.Default;
                this.gvSimpleProduction.HideLoadingPanel();
                // Network and parse failures end here; the loading panel is hidden before the
                // message box so the grid stays usable.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getDocuments)));
			}
        }

        /// <summary>
        /// Localise controls, set texts, captions...
        /// </summary>
        private void LocaliseFormControls()
        {
            // Designer captions are overwritten with translated strings from ls.
            this.Text                                       = ls.GetString("SimpleProduction_FormTitle");
            btnFilter.Text                                  = ls.GetString("SimpleProduction_btnFilter");
            btnClear.Text                                   = ls.GetString("SimpleProduction_btnClear");
            btnExport.Text                                  = ls.GetString("SimpleProduction_btnExport");

            lblDateCreated.Text                             = ls.GetString("SimpleProduction_lblDateCreated");
            lblShowNumberOfRows.Text                        = ls.GetString("SimpleProduction_lblShowNumberOfRows");
            lblWmsNumber.Text                               = ls.GetString("SimpleProduction_lblWmsNumber");

            groupFilterDocumentType.Caption                 = ls.GetString("Filter_DOCUMENT_TYPE");

            // Filling the caption and hidden-column sets here means they are ready before the
            // first async load in InitGrid uses them.
            SetColumnCaptions();
            SetHiddenColumns();

            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
        }

        /// <summary>
        /// Add and translate column captions, include custom columns that don't already exist in our Domain
        /// </summary>
        private void SetColumnCaptions()
        {
            // Keys are upper-case field names; the same keys are used to look up translations in
            // the DocumentHead_ and Column_ namespaces.
            columnCaptions.Add("DOCUMENT_HEAD_ID", ls.GetString("DocumentHead_DOCUMENT_HEAD_ID"));
            columnCaptions.Add("WMS_HEAD_NUMBER", ls.GetString("DocumentHead_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_HEAD_NUMBER", ls.GetString("DocumentHead_ERP_HEAD_NUMBER"));
            columnCaptions.Add("DOCUMENT_ERP_SETTING_ID", ls.GetString("DocumentHead_DOCUMENT_ERP_SETTING_ID"));
            columnCaptions.Add("DOCUMENT_TYPE_ID", ls.GetString("DocumentHead_DOCUMENT_TYPE_ID"));
            columnCaptions.Add("CUSTOMER_PAYER", ls.GetString("DocumentHead_CUSTOMER_PAYER"));
            columnCaptions.Add("CUSTOMER_RECEIVER", ls.GetString("DocumentHead_CUSTOMER_RECEIVER"));
            columnCaptions.Add("CUSTOMER_DEPARTMENT", ls.GetString("DocumentHead_CUSTOMER_DEPARTMENT"));
            columnCaptions.Add("LOCATION_FROM", ls.GetString("DocumentHead_LOCATION_FROM"));
            columnCaptions.Add("LOCATION_TO", ls.GetString("DocumentHead_LOCATION_TO"));
            columnCaptions.Add("STATUS", ls.GetString("DocumentHead_STATUS"));
            columnCaptions.Add("DOCUMENT_DESCRIPTION", ls.GetString("DocumentHead_DOCUMENT_DESCRIPTION"));
            columnCaptions.Add("INSERTWORKERNAME", ls.GetString("DocumentHead_INSERTWORKERNAME"));
            columnCaptions.Add("INSERTDT", ls.GetString("DocumentHead_INSERTDT"));
            columnCaptions.Add("CLOSEWORKERNAME", ls.GetString("DocumentHead_CLOSEWORKERNAME"));
            columnCaptions.Add("POSITIONSWORKERNAME", ls.GetString("DocumentHead_POSITIONSWORKERNAME"));
            columnCaptions.Add("CLOSEDT", ls.GetString("DocumentHead_CLOSEDT"));
            columnCaptions.Add("DELIVERY_METHOD_ID", ls.GetString("DocumentHead_DELIVERY_METHOD_ID"));
            columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("DocumentHead_NUMBER_OF_PACKAGES"));
            columnCaptions.Add("COURIER_PACKAGE_NUMBER", ls.GetString("DocumentHead_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("MARKED_EXPORTED", ls.GetString("DocumentHead_MARKED_EXPORTED"));
            columnCaptions.Add("MARKED_EXPORTED_DATE", ls.GetString("DocumentHead_MARKED_EXPORTED_DATE"));
            columnCaptions.Add("DELIVERY_METHOD", ls.GetString("DocumentHead_DELIVERY_METHOD"));
            columnCaptions.Add("CUSTOM_FIELD_1", ls.GetString("Column_CUSTOM_FIELD_1"));
            columnCaptions.Add("CUSTOM_FIELD_1_DATE", ls.GetString("Column_CUSTOM_FIELD_1_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_1_NAME", ls.GetString("Column_CUSTOM_FIELD_1_NAME"));
            columnCaptions.Add("CUSTOM_FIELD_2", ls.GetString("Column_CUSTOM_FIELD_2"));
            columnCaptions.Add("CUSTOM_FIELD_2_DATE", ls.GetString("Column_CUSTOM_FIELD_2_DATE"));
            columnCaptions.Add("CUSTOM_FIELD_2_NAME", ls.GetString("Column_CUSTOM_FIELD_2_NAME"));
            columnCaptions.Add("PICKING_HEAD_DELIVERY", ls.GetString("Column_PICKING_HEAD_DELIVERY"));
            columnCaptions.Add("CANCELED_COURIER_PACKAGE_NUMBER", ls.GetString("Column_CANCELED_COURIER_PACKAGE_NUMBER"));
            columnCaptions.Add("CASH_ON_DELIVERY", ls.GetString("Column_CASH_ON_DELIVERY"));
            columnCaptions.Add("ID_PACKAGE_TYPE", ls.GetString("Column_ID_PACKAGE_TYPE"));
            columnCaptions.Add("CONSIGNMENT_PAYER", ls.GetString("Column_CONSIGNMENT_PAYER"));
            columnCaptions.Add("ID_DELIVERY_CARRIER_SETTING", ls.GetString("Column_ID_DELIVERY_CARRIER_SETTING"));
            columnCaptions.Add("SERVICES", ls.GetString("Column_SERVICES"));
            columnCaptions.Add("ID_DELIVERY_CARRIER", ls.GetString("Column_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("CONTACT_PERSON", ls.GetString("Column_CONTACT_PERSON"));
            columnCaptions.Add("CONTACT_PERSON_PAYER", ls.GetString("Column_CONTACT_PERSON_PAYER"));
            columnCaptions.Add("DOCUMENT_CLOSING_TIME", ls.GetString("Column_DOCUMENT_CLOSING_TIME"));
            columnCaptions.Add("EXPORT_NOTE", ls.GetString("Column_EXPORT_NOTE"));
            columnCaptions.Add("MARKED_EXPORTED_BY", ls.GetString("Column_MARKED_EXPORTED_BY"));
            columnCaptions.Add("PAYMENT_METHOD", ls.GetString("Column_PAYMENT_METHOD"));
        }

        /// <summary>
        /// Add and translate column captions, include custom columns that don't already exist in our Domain
        /// </summary>
        private void SetLevel1ColumnCaptions()
        {
            // Caption set for the linked-document detail views; it uses the same keys as the
            // master set but leaves out the delivery-service fields.
            level1ColumnCaptions.Add("DOCUMENT_HEAD_ID", ls.GetString("DocumentHead_DOCUMENT_HEAD_ID"));
            level1ColumnCaptions.Add("WMS_HEAD_NUMBER", ls.GetString("DocumentHead_WMS_HEAD_NUMBER"));
            level1ColumnCaptions.Add("ERP_HEAD_NUMBER", ls.GetString("DocumentHead_ERP_HEAD_NUMBER"));
            level1ColumnCaptions.Add("DOCUMENT_ERP_SETTING_ID", ls.GetString("DocumentHead_DOCUMENT_ERP_SETTING_ID"));
            level1ColumnCaptions.Add("DOCUMENT_TYPE_ID", ls.GetString("DocumentHead_DOCUMENT_TYPE_ID"));
            level1ColumnCaptions.Add("CUSTOMER_PAYER", ls.GetString("DocumentHead_CUSTOMER_PAYER"));
            level1ColumnCaptions.Add("CUSTOMER_RECEIVER", ls.GetString("DocumentHead_CUSTOMER_RECEIVER"));
            level1ColumnCaptions.Add("CUSTOMER_DEPARTMENT", ls.GetString("DocumentHead_CUSTOMER_DEPARTMENT"));
            level1ColumnCaptions.Add("LOCATION_FROM", ls.GetString("DocumentHead_LOCATION_FROM"));
            level1ColumnCaptions.Add("LOCATION_TO", ls.GetString("DocumentHead_LOCATION_TO"));
            level1ColumnCaptions.Add("STATUS", ls.GetString("DocumentHead_STATUS"));
            level1ColumnCaptions.Add("DOCUMENT_DESCRIPTION", ls.GetString("DocumentHead_DOCUMENT_DESCRIPTION"));
            level1ColumnCaptions.Add("INSERTWORKERNAME", ls.GetString("DocumentHead_INSERTWORKERNAME"));
            level1ColumnCaptions.Add("INSERTDT", ls.GetString("DocumentHead_INSERTDT"));
            level1ColumnCaptions.Add("CLOSEWORKERNAME", ls.GetString("DocumentHead_CLOSEWORKERNAME"));
            level1ColumnCaptions.Add("POSITIONSWORKERNAME", ls.GetString("DocumentHead_POSITIONSWORKERNAME"));
            level1ColumnCaptions.Add("CLOSEDT", ls.GetString("DocumentHead_CLOSEDT"));
            level1ColumnCaptions.Add("DELIVERY_METHOD_ID", ls.GetString("DocumentHead_DELIVERY_METHOD_ID"));
            level1ColumnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("DocumentHead_NUMBER_OF_PACKAGES"));
            level1ColumnCaptions.Add("COURIER_PACKAGE_NUMBER", ls.GetString("DocumentHead_COURIER_PACKAGE_NUMBER"));
            level1ColumnCaptions.Add("MARKED_EXPORTED", ls.GetString("DocumentHead_MARKED_EXPORTED"));
            level1ColumnCaptions.Add("MARKED_EXPORTED_DATE", ls.GetString("DocumentHead_MARKED_EXPORTED_DATE"));
            level1ColumnCaptions.Add("DELIVERY_METHOD", ls.GetString("DocumentHead_DELIVERY_METHOD"));
            level1ColumnCaptions.Add("CUSTOM_FIELD_1", ls.GetString("Column_CUSTOM_FIELD_1"));
            level1ColumnCaptions.Add("CUSTOM_FIELD_1_DATE", ls.GetString("Column_CUSTOM_FIELD_1_DATE"));
            level1ColumnCaptions.Add("CUSTOM_FIELD_2", ls.GetString("Column_CUSTOM_FIELD_2"));
            level1ColumnCaptions.Add("CUSTOM_FIELD_2_DATE", ls.GetString("Column_CUSTOM_FIELD_2_DATE"));
            level1ColumnCaptions.Add("DOCUMENT_CLOSING_TIME", ls.GetString("Column_DOCUMENT_CLOSING_TIME"));
            level1ColumnCaptions.Add("PAYMENT_METHOD", ls.GetString("Column_PAYMENT_METHOD"));
            level1ColumnCaptions.Add("MARKED_EXPORTED_BY", ls.GetString("Column_MARKED_EXPORTED_BY"));
            level1ColumnCaptions.Add("EXPORT_NOTE", ls.GetString("Column_EXPORT_NOTE"));
            level1ColumnCaptions.Add("CUSTOM_FIELD_1_NAME", ls.GetString("Column_CUSTOM_FIELD_1_NAME"));
            level1ColumnCaptions.Add("CUSTOM_FIELD_2_NAME", ls.GetString("Column_CUSTOM_FIELD_2_NAME"));
        }

        /// <summary>
        /// Add hidden columns
        /// </summary>
        private void SetHiddenColumns()
        {
            // Some of these fields also have captions above; hiding wins, so they keep a caption
            // but stay out of view.
            hiddenColumns.Add("STOCK_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCATION_ID");
            hiddenColumns.Add("PRODUCT_TYPE_ID");
            hiddenColumns.Add("PAYMENT_METHOD");
            hiddenColumns.Add("CUSTOM_FIELD_1");
            hiddenColumns.Add("CUSTOM_FIELD_1_DATE");
            hiddenColumns.Add("CUSTOM_FIELD_2");
            hiddenColumns.Add("CUSTOM_FIELD_2_DATE");
            hiddenColumns.Add("DOCUMENT_CLOSING_TIME");
            hiddenColumns.Add("MARKED_EXPORTED_BY");
            hiddenColumns.Add("EXPORT_NOTE");
        }

        /// <summary>
        /// Add hidden columns
        /// </summary>
        private void SetLevel1HiddenColumns()
        {
            // First-level detail views hide these id and grouping fields in addition to the header
            // fields hidden at the master level.
            level1hiddenColumns.Add("PRODUCT");
            level1hiddenColumns.Add("POSITION_ID");
            level1hiddenColumns.Add("ID_DOCUMENT_POSITION");
            level1hiddenColumns.Add("ID_DOCUMENT_HEAD");
            level1hiddenColumns.Add("ID_PICKING_POSITION");
            level1hiddenColumns.Add("ID_WORKER_GROUP");
            level1hiddenColumns.Add("WORKER_GROUP_NAME");
            level1hiddenColumns.Add("PIN");

            // The only hidden column for the position level, used by
            // gvPositions_MasterRowGetRelationDisplayCaption.
            level2hiddenColumns.Add("IMPORT_CODE");



            level1hiddenColumns.Add("HEAD_ID");
            level1hiddenColumns.Add("TYPE_ID");
            level1hiddenColumns.Add("ERP_SETTING_ID");
            level1hiddenColumns.Add("WMS_DOCUMENT_NUMBER");

            level1hiddenColumns.Add("STOCK_ID");
            level1hiddenColumns.Add("PRODUCT_ID");
            level1hiddenColumns.Add("LOCATION_ID");
            level1hiddenColumns.Add("PRODUCT_TYPE_ID");
            level1hiddenColumns.Add("PAYMENT_METHOD");
            level1hiddenColumns.Add("CUSTOM_FIELD_1");
            level1hiddenColumns.Add("CUSTOM_FIELD_1_DATE");
            level1hiddenColumns.Add("CUSTOM_FIELD_2");
            level1hiddenColumns.Add("CUSTOM_FIELD_2_DATE");
            level1hiddenColumns.Add("DOCUMENT_CLOSING_TIME");
            level1hiddenColumns.Add("MARKED_EXPORTED_BY");
            level1hiddenColumns.Add("EXPORT_NOTE");
        }
        #endregion
        #region Ribbon bar buttons
		#region FORM SPECIFIC METHODS AND EVENT HANDLERS

		/// <summary>
		/// Reloads the headers with the current filter values; the form's AcceptButton is this
		/// button, so Enter also triggers it.
		/// </summary>
		private void btnFilter_Click(object sender, EventArgs e)
        {
            getDocuments(ParseFilterQueryForUrl());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the filter editors inside the nav bar and then puts today's date back, so the
            // date filter is still active after clearing.
            SearchFilterControls.Clear(this.navBarFilter);

            dateCreatedPicker.DateTime = DateTime.Now;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // With more than 1000 rows the user must answer Yes to go on; No and Cancel both
            // cancel the export.
            if (gvSimpleProduction.DataRowCount > 1000 && XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                return;

            var gridExporter    = new GridExporter();
            // Opens a preview of what the view currently shows, after its grid filters and
            // sorting, with this.Name as the title.
            gridExporter.ShowPreview(gcSimpleProduction, gvSimpleProduction, this.Name);
        }
        #endregion
        #endregion


        // Double click on document, show document details and relations to simple production
        private void showDocumentDetails(SimpleProductionDocumentHead document)
        {
            // The document type decides which form opens; a null row or a type outside all four
            // sets opens nothing.
            if (document != null)
            {
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id))
                {
                    // The form opens as an MDI sibling of this one and jumps to the given ERP
                    // setting and head id.
                    Sale saleForm = new Sale(_settings, _mainRibbonControl);
                    saleForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    saleForm.MdiParent = this.MdiParent;
                    saleForm.Show();

                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id)
                    || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(document.document_type_id))
                {
                    Receive receiveForm = new Receive(_settings, _mainRibbonControl);
                    receiveForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    receiveForm.MdiParent = this.MdiParent;
                    receiveForm.Show();

                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(document.document_type_id))
                {
                    WarehouseMove warehouseMoveForm = new WarehouseMove(_settings, _mainRibbonControl);
                    warehouseMoveForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    warehouseMoveForm.MdiParent = this.MdiParent;
                    warehouseMoveForm.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(document.document_type_id))
                {
                    ReceiveFromProduction receiveFromProductionForm = new ReceiveFromProduction(_settings, _mainRibbonControl);
                    receiveFromProductionForm.showSpecificHeadId(document.document_erp_setting_id, document.document_head_id);

                    receiveFromProductionForm.MdiParent = this.MdiParent;
                    receiveFromProductionForm.Show();
                }
            }
        }

        // Positions relation
        private void gvPositions_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
        {
            // Runs for relation captions inside linked-document views, which is the position
            // level, and applies the level-2 captions and hidden columns there.
            e.RelationName = ls.GetString("PositionDetail_RelationName");

            GridView view = (GridView)sender;
            // GetDetailView returns null until the detail has been created, so the formatting
            // below runs only once the view exists.
            GridView detailView = (GridView)view.GetDetailView(e.RowHandle, e.RelationIndex);

            if (detailView != null)
            {
                detailView.OptionsView.ColumnAutoWidth = true;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
                // The nested view has to contain a "last_change" column, because the indexer
                // result is used without a null check.
                detailView.Columns[_lastChangeDocumentDetailColumn].DisplayFormat.FormatString = "g";
                
                string xmlFilePath = "SimpleProduction\\" + detailView.Name + ".xml";

                GridLocalisation gridLocalisation = new GridLocalisation();
                gridLocalisation.RenameAndHideColumns(detailView, level2ColumnCaptions, level2hiddenColumns, xmlFilePath);
            }
        }


        // Get documents
        private async Task<List<SimpleProductionDocumentHead>> getLinkedDocumentsForSimpleProductionDocument(string parametersUrl)
        {
            // The master grid's loading panel and cursor are shown while one linked list is
            // fetched; on any failure the method returns null, which callers treat as no rows.
            this.Cursor = Cursors.AppStarting;
            this.gvSimpleProduction.ShowLoadingPanel();
            List<SimpleProductionDocumentHead> linkedDocuments = null;
            try
            {
                // The query from ProductionParseFilterQueryForUrl selects the head and the link
                // type (sale, receive or excess).
                HttpResponseMessage response = await apiService.Client.GetAsync("simple_production/linked_documents/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    linkedDocuments = JsonConvert.DeserializeObject<List<SimpleProductionDocumentHead>>(responseData);
                    this.gvSimpleProduction.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvSimpleProduction.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.gvSimpleProduction.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, nameof(getLinkedDocumentsForSimpleProductionDocument)));
            }
            // Null after an HTTP error or an exception; otherwise the list deserialised from the
            // response, which can also be null.
            return linkedDocuments;
        }


        //Submenu function to move to waiting queue
        private DXMenuItem CreateSubMenuToWaitingQueue(List<SimpleProductionDocumentHead> selDocumentList)
        {
            // Tag carries the selected heads, so the click handler works on the selection as it
            // was when the menu opened.
            var item = new DXMenuItem(ls.GetString("ViewDocuments_moveDocumentToWaitingQueue"), new EventHandler(MoveDocumentToWaitingQueueItem_Click));
            item.Tag = selDocumentList; 
            return item; 
        }

        /// <summary>
        /// Asks for confirmation, then moves each document in turn and waits for each move before
        /// the next one starts.
        /// </summary>
        private async void MoveDocumentToWaitingQueueItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
            args.Caption = ls.GetString("Question");
            args.Text = ls.GetString("ViewDocuments_moveDocumentToWaitingQueueQuestion");
            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
            if (XtraMessageBox.Show(args) == DialogResult.Yes)
            {
                List<SimpleProductionDocumentHead> docList = (List<SimpleProductionDocumentHead>)item.Tag;
                this.Cursor = Cursors.AppStarting;
                foreach (SimpleProductionDocumentHead document in docList)
                {
                    // Exported documents always move. Unexported ones move when the user is
                    // already admin. With exactly one unexported document and no admin rights, the
                    // password prompt appears. With several selected and no admin rights,
                    // unexported documents match no branch and are skipped.
                    if (docList.Count == 1 && !document.marked_exported && !_isAdmin)
                    {
                        SimpleInputDialog passDialog = new SimpleInputDialog(ls.GetString("MainForm_SimpleInputDialog_AdminSignInTitle"), ls.GetString("MainForm_SimpleInputDialog_AdminSignIn"), true);
                        passDialog.StartPosition = FormStartPosition.CenterScreen;
                        // Cancelling the dialog, or a value that matches neither accepted string,
                        // leaves the document in place without any message.
                        if (passDialog.ShowDialog() == DialogResult.OK)
                        {
                            if ((passDialog.EditValue != null) &&(passDialog.EditValue.ToString() == "<ADMIN_PASSWORD_1>" || passDialog.EditValue.ToString() == "<ADMIN_PASSWORD_2>"))
                            {
                                // The flag is set before the move and is not reset, whatever the
                                // move's result.
                                _isAdmin = true;
                                await moveDocument(document);
                            }
                        }
                    }
                    else if (!document.marked_exported && _isAdmin)
                    {
                        await moveDocument(document);
                    }
                    else if (document.marked_exported)
                    {
                        await moveDocument(document);
                    }


                }
                
                this.Cursor = Cursors.Default;
            }
        }

        private async Task moveDocument(SimpleProductionDocumentHead document)
        {
            try
            {
                // Errors from the request are reported here with the document's ERP number and the
                // exception text, and the loop in the caller goes on.
                await moveDocumentToWaitingQueue(document.document_head_id);
            }
            catch (Exception exDoc)
            {
                // The localised format string gets the ERP head number and the exception message,
                // separated by a new line.
                XtraMessageBox.Show(string.Format(ls.GetString("ViewDocuments_moveDocumentToWaitingQueueErrorMsg1"), document.erp_head_number + System.Environment.NewLine + exDoc.Message));
            }
        }
        private async Task moveDocumentToWaitingQueue(int documentId)
        {
            try
            {
                // The Windows user name goes with the request as windowsUser, together with the
                // document id.
                string windowsUser = CommonFunctions.getWindowsUser();
                var response = await apiService.Client.GetAsync("moveDocumentToWaitingQueue" + ParseFilterQueryForUrl(documentId, windowsUser));

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    try
                    { 
                        // Finds the row through the document_head_id field; OnRowSearchComplete
                        // refreshes the row if the search finishes asynchronously, and
                        // InvalidRowHandle means the row is not in the view.
                        int rowHandle = gvSimpleProduction.LocateByValue("document_head_id", documentId, new DevExpress.Data.OperationCompleted(OnRowSearchComplete));

                        if (rowHandle != GridControl.InvalidRowHandle)
                        {
                            SimpleProductionDocumentHead document = (SimpleProductionDocumentHead)gvSimpleProduction.GetRow(rowHandle);
						    // Only the local row changes to rejected; RowStyle then paints it red
						    // and the status column shows the rejected text, without reloading
						    // from the server.
						    document.Status = EnumStatus.REJECTED_DOCUMENT;
						    gvSimpleProduction.RefreshRow(rowHandle);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "moveDocumentToWaitingQueue"));
                    }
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "moveDocumentToWaitingQueue"));
            }
        }

        /// <summary>
        /// The completion callback gets the found row handle boxed as object; the row is refreshed
        /// only if the handle is still valid.
        /// </summary>
        private void OnRowSearchComplete(object rh)
        {
            int rowHandle = (int)rh;
            if (gvSimpleProduction.IsValidRowHandle(rowHandle)) gvSimpleProduction.RefreshRow(rowHandle);
        }

        /// <summary>
        /// This overload builds the waiting-queue query. Id 0 is still sent, while -1 or lower is
        /// left out. For example, id 42 with an empty user gives "?documentId=42", and with no
        /// parameters at all the result is empty.
        /// </summary>
        private string ParseFilterQueryForUrl(int documentId, string windowsUser)
        {
            List<string> params_list = new List<string>();

            if (documentId > -1)
                params_list.Add("documentId=" + documentId);

            if (!String.IsNullOrEmpty(windowsUser))
                params_list.Add("windowsUser=" + windowsUser);

            return params_list.Count > 0 ? "?" + string.Join("&", params_list) : "";
        }

        private void SimpleProduction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column filters are cleared before saving, so the stored layout keeps column setup
            // but not the user's row filters.
            gvSimpleProduction.ClearColumnsFilter();

            GridLocalisation gridLocalisation = new GridLocalisation();
            // Uses the same key and file name as InitGrid, so the next time the form opens this
            // layout is restored.
            gridLocalisation.SaveGrid(gcSimpleProduction, FormName, gcSimpleProduction.Name + ".xml");
        }

        private void SimpleProduction_Load(object sender, EventArgs e)
        {
            // Set default expanded groups
            for (int i = 0; i < this.navBarFilter.Groups.Count; i++)
            {
                var group = this.navBarFilter.Groups[i];
                // Groups at index 0 to 2 are expanded and the rest collapsed; the designer adds
                // only the document-type group, so that group ends up expanded.
                if (i == 0 || i == 1 || i == 2)
                {
                    group.Expanded = true;
                }
                else
                {
                    group.Expanded = false;
                }
            }
        }

        private void gvSimpleProduction_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                // Applies only to row menus; every default item is removed, so the waiting-queue
                // command is the only entry.
                GridViewMenu menu = e.Menu as GridViewMenu;

                // CLEAR ALL MENU ITEMS
                menu.Items.Clear();



                // GET SELECTED ROW / ROWS
                int[] rowHandles = gvSimpleProduction.GetSelectedRows();

                // SET DOCUMENT LIST TO ZERO SIZE
                List<SimpleProductionDocumentHead> selDocumentList = new List<SimpleProductionDocumentHead>();

                // With cell multi-select, every row that has at least one selected cell is taken,
                // so the command acts on the whole selection and not only on the clicked row.
                for (int i = 0; i < rowHandles.Length; i++)
                {
                    selDocumentList.Add((SimpleProductionDocumentHead)gvSimpleProduction.GetRow(rowHandles[i]));
                }

                menu.Items.Add(CreateSubMenuToWaitingQueue(selDocumentList));
            }
        }


        private void gvSimpleProduction_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            // Every head reports three detail relations, one for each linked list that the
            // child-list handler loads (issue, receive, excess).
            e.RelationCount = 3;
        }

        private void gvSimpleProduction_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            // Each row counts as having details, so the expand button appears before anything has
            // been loaded.
            e.IsEmpty = false;
        }

        private void gvSimpleProduction_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Field names are compared in upper case, so "status" or "Status" both match.
            if (e.Column.FieldName.ToUpper() == "STATUS")
            {
                // Only int values get a label; null, other types and unknown status codes show as
                // blank text.
                if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.ACTIVE_DOCUMENT)
                    e.DisplayText = ls.GetString("Document_Active");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.CLOSED_DOCUMENT)
                    e.DisplayText = ls.GetString("Document_InActive");
                else if (e.Value != null && e.Value is int && Convert.ToInt32(e.Value) == EnumStatus.REJECTED_DOCUMENT)
                    e.DisplayText = ls.GetString("Document_Rejected");
                else
                    e.DisplayText = "";

            }
        }

        private void gvSimpleProduction_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;

                // Negative handles (group and special rows) and selected rows keep the default
                // look, so the selection highlight stays visible.
                if (e.RowHandle > -1 && !view.IsRowSelected(e.RowHandle))
                {
                    SimpleProductionDocumentHead document = ((SimpleProductionDocumentHead)view.GetRow(e.RowHandle));

                    // Checked in order, so the last matching rule wins. Active gives green and
                    // rejected gives red, and both override the exported blue; an exported row
                    // that is also active is shown green.
                    if (document.marked_exported)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");

                    if (document.Status == EnumStatus.ACTIVE_DOCUMENT)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#CCFFCC");

                    if (document.Status == EnumStatus.REJECTED_DOCUMENT)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");

                    // HighPriority makes this background win over the grid's odd-row appearance.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void SimpleProduction_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvSimpleProduction);
        }

        private void gvSimpleProduction_MasterRowGetRelationDisplayCaption(object sender, MasterRowGetRelationNameEventArgs e)
		{
			// Spaces become underscores and the name is upper-cased; a relation named "Linked
			// issue" would look up "SimpleProductionRelationName_LINKED_ISSUE", and the original
			// name stays if the lookup returns null.
			string translationString = ls.GetString("SimpleProductionRelationName_" + e.RelationName.Replace(" ", "_").ToUpper());
			if (translationString != null)
				e.RelationName = translationString;

			// The detail view exists only after expansion, so the setup below runs only once
			// GetDetailView returns a view.
			GridView detailGridView = (GridView)gvSimpleProduction.GetDetailView(e.RowHandle, e.RelationIndex);
			if (detailGridView != null)
			{
				detailGridView.OptionsView.ColumnAutoWidth					= true;
				detailGridView.OptionsView.ShowAutoFilterRow				= false;
				detailGridView.OptionsClipboard.CopyColumnHeaders			= DefaultBoolean.False;

				string xmlFilePath = "SimpleProduction\\" + detailGridView.Name + ".xml";

				new GridLocalisation().RenameAndHideColumns(detailGridView, level1ColumnCaptions, level1hiddenColumns, xmlFilePath);

				// Relation captions of the position level are then handled by
				// gvPositions_MasterRowGetRelationDisplayCaption.
				detailGridView.MasterRowGetRelationDisplayCaption += new MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);
			}
		}

		private void gvSimpleProduction_DoubleClick(object sender, EventArgs e)
        {
            // The mouse position is converted to grid coordinates so the hit test finds the row
            // under the cursor at the time of the double-click.
            Point position = gcSimpleProduction.PointToClient(Control.MousePosition);
            GridHitInfo info = gvSimpleProduction.CalcHitInfo(position);

            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                // The auto-filter row is a cell row too, so it is excluded here to avoid casting a
                // row that holds no document.
                if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    showDocumentDetails((SimpleProductionDocumentHead)gvSimpleProduction.GetRow(rowHandle));
                }
            }
        }

        private async void gvSimpleProduction_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            // Negative handles are group or special rows, which have no head to load links for.
            if (e.RowHandle >= 0)
            {
                var view = (GridView)sender;
                object row = view.GetRow(e.RowHandle);
                if (row != null)
                {
                    SimpleProductionDocumentHead head = (SimpleProductionDocumentHead)row;

                    // Each list is fetched only while null or empty, so a head whose fetch
                    // returned no documents is fetched again on the next expansion.
                    if (head.simpleProductionLinkedDocumentsIssue == null || head.simpleProductionLinkedDocumentsIssue.Count == 0)
                    {
                        if (head.simpleProductionLinkedDocumentsIssue == null)
                            head.simpleProductionLinkedDocumentsIssue = new BindingList<SimpleProductionDocumentHead>();

                        // Each await has to finish before the next list starts, so the three
                        // searches run one after another.
                        List<SimpleProductionDocumentHead> tempList = await getLinkedDocumentsForSimpleProductionDocument(ProductionParseFilterQueryForUrl(head.document_head_id, PRODUCTION_TYPE.SALE));
                        // The adds are posted to the grid's thread, where the BindingList notifies
                        // any bound detail view about the new rows.
                        gcSimpleProduction.BeginInvoke((MethodInvoker)delegate ()
                        {
                            if (tempList != null)
                            {
                                foreach (SimpleProductionDocumentHead document in tempList)
                                {
                                    head.simpleProductionLinkedDocumentsIssue.Add(document);
                                }
                            }
                        });
                      
                    }
                    // Same pattern as the issue list, using the receive production type and the
                    // receive list.
                    if (head.simpleProductionLinkedDocumentsReceive == null || head.simpleProductionLinkedDocumentsReceive.Count == 0)
                    {
                        if (head.simpleProductionLinkedDocumentsReceive == null)
                            head.simpleProductionLinkedDocumentsReceive = new BindingList<SimpleProductionDocumentHead>();

                        List<SimpleProductionDocumentHead> tempList = await getLinkedDocumentsForSimpleProductionDocument(ProductionParseFilterQueryForUrl(head.document_head_id, PRODUCTION_TYPE.RECEIVE));
                        gcSimpleProduction.BeginInvoke((MethodInvoker)delegate ()
                        {
                            if (tempList != null)
                            {
                                foreach (SimpleProductionDocumentHead document in tempList)
                                {
                                    head.simpleProductionLinkedDocumentsReceive.Add(document);
                                }
                            }
                        });
                        
                    }

                    // Same pattern, for excess documents.
                    if (head.simpleProductionLinkedDocumentsExcess == null || head.simpleProductionLinkedDocumentsExcess.Count == 0)
                    {
                        if (head.simpleProductionLinkedDocumentsExcess == null)
                            head.simpleProductionLinkedDocumentsExcess = new BindingList<SimpleProductionDocumentHead>();

                        List<SimpleProductionDocumentHead> tempList = await getLinkedDocumentsForSimpleProductionDocument(ProductionParseFilterQueryForUrl(head.document_head_id, PRODUCTION_TYPE.EXCESS));
                        gcSimpleProduction.BeginInvoke((MethodInvoker)delegate ()
                        {
                            if (tempList != null)
                            {
                                foreach (SimpleProductionDocumentHead document in tempList)
                                {
                                    head.simpleProductionLinkedDocumentsExcess.Add(document);
                                }
                            }
                        });
                    }
                }
            }

        }

        private void gvSimpleProduction_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // Detail views are set up on every expansion, because each expansion can create a new
            // view instance.
            GridView detailGridView = (GridView)gvSimpleProduction.GetDetailView(e.RowHandle, e.RelationIndex);

            if (detailGridView != null)
            {
                detailGridView.OptionsView.ColumnAutoWidth = true;
                detailGridView.OptionsView.ShowAutoFilterRow = false;
                detailGridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;


                // The layout file is keyed by the detail view's name, so each relation can keep
                // its own column settings.
                string xmlFilePath = "SimpleProduction\\" + detailGridView.Name + ".xml";

                GridLocalisation gridLocalisation = new GridLocalisation();
                gridLocalisation.RenameAndHideColumns(detailGridView, level1ColumnCaptions, level1hiddenColumns, xmlFilePath);

                detailGridView.MasterRowGetRelationDisplayCaption += new MasterRowGetRelationNameEventHandler(gvPositions_MasterRowGetRelationDisplayCaption);

                // Removing the handler before adding it keeps one subscription, however often the
                // row is expanded.
                detailGridView.DoubleClick -= new EventHandler(gvPositions_DoubleClick);
                detailGridView.DoubleClick += new EventHandler(gvPositions_DoubleClick);
            }

        }

        private void gvPositions_DoubleClick(object sender, EventArgs e)
        {
            // The location comes from the mouse event arguments, in coordinates of the detail view
            // that raised the event.
            DXMouseEventArgs args = e as DXMouseEventArgs;
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(args.Location);

            // Double-clicks on column headers and on empty space are ignored, and so are rows
            // whose runtime type name is not SimpleProductionDocumentHead, so only linked-document
            // rows open a form.
            if (!info.HitTest.ToString().Equals("Column") && !info.HitTest.ToString().Equals("None") && ((GridView)sender).GetRow(info.RowHandle)?.GetType().Name.Equals("SimpleProductionDocumentHead") == true)
            {
                if (info.InRowCell)
                {
                    int rowHandle = info.RowHandle;

                    // The auto-filter row is excluded for the same reason as in the master grid's
                    // double-click handler.
                    if (rowHandle != GridControl.AutoFilterRowHandle)
                    {
                        SimpleProductionDocumentHead document = (SimpleProductionDocumentHead)view.GetRow(rowHandle);
                        showDocumentDetails(document);
                    }
                }
            }

        }
    }
}
