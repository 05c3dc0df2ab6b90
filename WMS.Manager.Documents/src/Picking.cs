/*
 * A WinForms form that lists picking documents fetched over HTTP, filtered by the controls in a
 * navigation bar. The constructor fills the filter lookups, gives the grid an empty list to bind
 * against, localises captions and then runs the first query through the filter button handler.
 * getPickingDocuments builds its query string with ParseFilterQueryForUrl and keeps the full
 * response in _responsePickingDocumentList. It binds only the picking heads to the grid, then
 * fills worker delegation row by row while the user can already work with the grid. The column
 * caption and hidden-column collections are filled once in LocaliseFormControls and reused by
 * every later layout pass.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using HttpResponseMessage = System.Net.Http.HttpResponseMessage;
using Newtonsoft.Json;
using DocumentTypeEnum = WMS.Domain.Enumerators.EnumDocumentType;
using DocumentStatusEnum = WMS.Domain.Enumerators.DocumentStatusEnum;

namespace WMS.Manager.Documents
{
    public partial class Picking : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Controls created by InitializeComponent. The constructor calls InitializeComponent
        /// before anything reads or writes these fields.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilterPickingDocuments;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private System.Windows.Forms.BindingSource responseDocumentFullBindingSource;
        private DevExpress.XtraEditors.SimpleButton btnDocumentDown;
        private DevExpress.XtraEditors.SimpleButton btnDocumentUp;
        private DevExpress.XtraEditors.PanelControl pnlFilterButtons;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilterPickingDocuments;
        private DevExpress.XtraEditors.SimpleButton btnDocumentBottom;
        private DevExpress.XtraEditors.SimpleButton btnDocumentTop;
        private DevExpress.XtraEditors.SimpleButton btnSaveSortOrder;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LookUpEdit luePickingDocStatus;
        private DevExpress.XtraEditors.LookUpEdit lueDocumentType;
        private DevExpress.XtraEditors.LabelControl lblDocumentType;
        private DevExpress.XtraEditors.LabelControl lblInsertDtFrom;
        private DevExpress.XtraEditors.TextEdit teWarehouseFilter;
        private DevExpress.XtraEditors.LabelControl lblWarehouseFilter;
        private DevExpress.XtraEditors.TextEdit teCustomerFilter;
        private DevExpress.XtraEditors.LabelControl lblCustomerFilter;
        private DevExpress.XtraEditors.TextEdit teErpHead;
        private DevExpress.XtraEditors.LabelControl lblErpHead;
        private DevExpress.XtraEditors.DateEdit deInsertDtFrom;
        private DevExpress.XtraGrid.GridControl gcViewPickingDocuments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPositions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPositionDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickingDocuments;
        private DevExpress.XtraEditors.GroupControl gcStockDelegation;
        private DevExpress.XtraEditors.LabelControl lblDelegationWarehouse;
        private DevExpress.XtraEditors.SimpleButton btnCalculateStockDelegation;
        private DevExpress.XtraEditors.ButtonEdit txtDelegationWarehouse;
        private DevExpress.XtraEditors.ButtonEdit txtDelegationDocument;
        private DevExpress.XtraEditors.LabelControl lblDelegationDocument;
        private DevExpress.XtraEditors.SimpleButton btnConfirmStockDelegation;
        private DevExpress.XtraEditors.PanelControl pnlStockDelegation;
        private DevExpress.XtraEditors.ButtonEdit txtDelegationDepartment;
        private DevExpress.XtraEditors.LabelControl lblDelegationDepartment;
        private DevExpress.XtraEditors.CheckEdit ceReturnUnconfirmed;
        private DevExpress.XtraEditors.SimpleButton btnResetToUnconfirmed;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.TextEdit teAnalyticsFilter;
        private DevExpress.XtraEditors.LabelControl lblAnalyticsFilter;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Client rooted at "/ManagerApi.svc/". getPickingDocuments appends "pickingdocuments" and
        /// the filter query to it.
        /// </summary>
        ApiService apiService = null;
        ApiService apiServiceMaster = null;
        WmsSettings _settings = null;
        private const string FormName = "Picking";
        /// <summary>
        /// The last successful server response in full, not just its heads. It is replaced on every
        /// successful load and is never left null after one, because a null deserialisation result
        /// becomes an empty list.
        /// </summary>
        List<ResponseDocumentFull> _responsePickingDocumentList = null;
        DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private const string OrderFieldName = "erp_head";
        /// <summary>
        /// Field names of the two date columns. After each bind they get the "g" format, which is
        /// short date plus short time in the current culture.
        /// </summary>
        private const string _insert_date = "insert_date";
        private const string _erp_insert_date = "erp_insert_date";
        LocalisedString ls = null;
        int documentListIndex;
        /// <summary>
        /// Captions and hidden columns for the top grid, keyed by upper-case field names. They are
        /// filled exactly once by LocaliseFormControls, because a second Add of the same key would
        /// throw.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        List<string> level1hiddenColumns = new List<string>();
        Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        List<string> level2hiddenColumns = new List<string>();
        Dictionary<string, string> level2ColumnCaptions = new Dictionary<string, string>();
        bool _sort_order_change_success = false;
        bool _closeDocumentSuccess = false;
        bool _cancelDocumentSuccess = false;
        bool _changeDocumentDeliverySuccess = false;
        /// <summary>
        /// Stays true until the first successful bind. That bind renames and hides columns and
        /// re-applies the saved layout, which later loads skip.
        /// </summary>
        bool firstLoad = true;
        private List<Printer> printerList = null;
        /// <summary>
        /// The order matters. ls needs _settings.CInfo and must exist before fillFilterData reads
        /// localised strings, and the controls must be created before any of them are filled. The
        /// ApiService instances must exist before the final call sends the first request.
        /// </summary>
        public Picking(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            fillFilterData();
            // Forcing initialisation and binding an empty BindingList<PickingHead> gives the grid
            // its row type, so the column loop in setColumnFilterAsCheckedList and the layout
            // restore have columns to work on.
            gcViewPickingDocuments.ForceInitialize();
            gcViewPickingDocuments.DataSource = new BindingList<PickingHead>();
            setColumnFilterAsCheckedList();
            // Restores the saved grid layout from an xml file named after the grid control. This
            // runs again on the first successful data load.
            new GridLocalisation().InitGrid(gcViewPickingDocuments, FormName, gcViewPickingDocuments.Name + ".xml");
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceMaster = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            LocaliseFormControls();

            // Sets the default insert date before the first query, so the initial request is
            // already limited by insertDtFrom.
            FillControls();
            // The handler is async void, so the constructor returns before any data arrives.
            // Errors from this first load are reported by getPickingDocuments itself.
            btnFilterPickingDocuments_Click(btnFilterPickingDocuments, null);
        }
        private void FillControls()
        {
            SetDefaultFilterDates();
        }
        /// <summary>
        /// Puts today's date into the insert-date filter. DateTime.Now carries a time of day, but
        /// ParseFilterQueryForUrl sends only the yyyy-MM-dd part. Any exception is shown to the
        /// user rather than stopping form construction.
        /// </summary>
        private void SetDefaultFilterDates()
        {
            try
            {
                deInsertDtFrom.DateTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Makes every column read-only, except CONFIRMED for users whose worker group is not
        /// Admin. The field name is upper-cased before the check, so a column named "Confirmed"
        /// also becomes editable for such a user. For Admin the list stays empty and no column is
        /// editable.
        /// </summary>
        private void ManageEditableColumns(GridView gridView)
        {
            List<string> editableColumnFieldNames = new List<string>();
            if (_settings.WorkerGroupId != (int)WorkerGroupEnum.Admin)
            {
                editableColumnFieldNames.AddRange(new string[] { "CONFIRMED" });
            }
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                if (editableColumnFieldNames.Contains(gridView.Columns[i].FieldName.ToUpper()))
                    gridView.Columns[i].OptionsColumn.AllowEdit = true;
                else
                    gridView.Columns[i].OptionsColumn.AllowEdit = false;
            }
        }
        /// <summary>
        /// Fills the three filter lookups with their defaults: 100 rows, active documents, and no
        /// document type. The localised "show all" entry must stay the last row-limit item, because
        /// ParseFilterQueryForUrl treats the last index as "no limit".
        /// </summary>
        private void fillFilterData()
        {
            var comboItems = cbShowNumberOfRows.Properties.Items;
            // BeginUpdate/EndUpdate batch the four inserts into one refresh. The finally block
            // re-enables updates even if a localisation lookup throws.
            comboItems.BeginUpdate();
            try
            {
                comboItems.Add("100");
                comboItems.Add("1000");
                comboItems.Add("5000");
                comboItems.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                comboItems.EndUpdate();
            }
            cbShowNumberOfRows.SelectedIndex = 0;

            luePickingDocStatus.Properties.DataSource = fillDocumentStatus();
            // PopulateColumns builds the Key and Value columns from the dictionary's KeyValuePair
            // entries. ValueMember and DisplayMember then point at them.
            luePickingDocStatus.Properties.PopulateColumns();
            luePickingDocStatus.Properties.ForceInitialize();
            luePickingDocStatus.Properties.ValueMember = "Key";
            luePickingDocStatus.Properties.DisplayMember = "Value";
            // The value must match a dictionary key (an int), or the lookup shows no selection.
            luePickingDocStatus.EditValue = DocumentStatusEnum.ACTIVE_DOCUMENT;

            lueDocumentType.Properties.DataSource = fillDocumentType();
            lueDocumentType.Properties.PopulateColumns();
            lueDocumentType.Properties.ForceInitialize();
            lueDocumentType.Properties.ValueMember = "Key";
            lueDocumentType.Properties.DisplayMember = "Value";
            // Null EditValue means ParseFilterQueryForUrl adds no documentType parameter. Choosing
            // the "all" entry instead sends documentType=-1.
            lueDocumentType.EditValue = null;
        }
        /// <summary>
        /// Key -1 is the localised "all documents" entry, and when chosen it is sent to the server
        /// as status=-1. Dictionary.Add throws on a repeated key, so the three status constants
        /// must differ from each other and from -1.
        /// </summary>
        private Dictionary<int, string> fillDocumentStatus()
        {
            var wms_document_status = new Dictionary<int, string>();
            wms_document_status.Add(-1, ls.GetString("Status_ALL_DOCUMENTS"));
            wms_document_status.Add(DocumentStatusEnum.ACTIVE_DOCUMENT, ls.GetString("Status_ACTIVE_DOCUMENT"));
            wms_document_status.Add(DocumentStatusEnum.IN_MAKING_DOCUMENT, ls.GetString("Status_IN_MAKING_DOCUMENT"));
            wms_document_status.Add(DocumentStatusEnum.CLOSED_DOCUMENT, ls.GetString("Status_CLOSED_DOCUMENT"));

            return wms_document_status;
        }
        /// <summary>
        /// Five picking document types plus the -1 "all" entry, keyed by the enum's int value so
        /// the selected key can go into the query string as is.
        /// </summary>
        private Dictionary<int, string> fillDocumentType()
        {
            var wms_documentType = new Dictionary<int, string>();
            wms_documentType.Add(-1, ls.GetString("DocumentType_All"));
            wms_documentType.Add((int)DocumentTypeEnum.PICKING_ORDER_ISSUE, ls.GetString("EnumDocumentType_PICKING_ORDER_ISSUE"));
            wms_documentType.Add((int)DocumentTypeEnum.SHIPPING_LIST_PICKING, ls.GetString("EnumDocumentType_SHIPPING_LIST_PICKING"));
            wms_documentType.Add((int)DocumentTypeEnum.PICKING_ORDER_RECEIVE, ls.GetString("EnumDocumentType_PICKING_ORDER_RECEIVE"));
            wms_documentType.Add((int)DocumentTypeEnum.CARGO_LIST_PICKING, ls.GetString("EnumDocumentType_CARGO_LIST_PICKING"));
            wms_documentType.Add((int)DocumentTypeEnum.PICKING_ORDER_WAREHOUSE_MOVE, ls.GetString("EnumDocumentType_PICKING_ORDER_WAREHOUSE_MOVE"));

            return wms_documentType;
        }

        /// <summary>
        /// Resets the filter controls and puts back the default status and date, but does not query
        /// the server again. It only re-runs the worker delegation fill over the rows already in
        /// the grid, without awaiting it.
        /// </summary>
        private void btnFilterClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(navBarFilter);
            luePickingDocStatus.EditValue = DocumentStatusEnum.ACTIVE_DOCUMENT;
            deInsertDtFrom.DateTime = DateTime.Now;

            if (gcViewPickingDocuments.DataSource != null)
            {
                FillOrdersWithWorkerDelegation(gcViewPickingDocuments.DataSource as BindingList<PickingHead>);
            }
        }
        /// <summary>
        /// Async void event handler. getPickingDocuments catches its own exceptions, so none escape
        /// to the message loop.
        /// </summary>
        private async void btnFilterPickingDocuments_Click(object sender, EventArgs e)
        {
            await getPickingDocuments(ParseFilterQueryForUrl());
        }
        /// <summary>
        /// Gives every column currently in gvPickingDocuments a checked-list filter popup. Columns
        /// added later are not affected.
        /// </summary>
        private void setColumnFilterAsCheckedList()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn groupView in gvPickingDocuments.Columns)
            {
                groupView.OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
            }
        }
        /// <summary>
        /// Sends GET "pickingdocuments" plus the query string and deserialises the JSON into
        /// ResponseDocumentFull items. Entries whose pickingHead is null are dropped. Each path,
        /// including the catch, resets the cursor and hides the loading panel.
        /// </summary>
        private async Task getPickingDocuments(string parametersUrl)
        {
            this.Cursor = Cursors.AppStarting;
            gvPickingDocuments.ShowLoadingPanel();
            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("pickingdocuments" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _responsePickingDocumentList = JsonConvert.DeserializeObject<List<ResponseDocumentFull>>(responseData);
                    if (_responsePickingDocumentList == null)
                        _responsePickingDocumentList = new List<ResponseDocumentFull>();

                    BindingList<PickingHead> pickingHeadList = new BindingList<PickingHead>();
                    foreach (ResponseDocumentFull pickingHead in _responsePickingDocumentList)
                    {
                        if (pickingHead.pickingHead != null)
                        {
                            pickingHeadList.Add(pickingHead.pickingHead);
                        }

                    }
                    // While the stock delegation panel is enabled, the response is stored in
                    // _responsePickingDocumentList but the grid is not rebound or touched.
                    if (!pnlStockDelegation.Enabled)
                    {
                        gcViewPickingDocuments.DataSource = pickingHeadList;
                        gcViewPickingDocuments.RefreshDataSource();

                        // Clears any user sorting, so the rows appear in the order the server
                        // returned them.
                        gvPickingDocuments.ClearSorting();
                        MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvPickingDocuments);

                        // On the first load the real columns now exist, so captions and hidden
                        // columns are applied and the saved layout is restored once.
                        if (firstLoad)
                        {
                            string xmlFilePath = "Picking\\" + gvPickingDocuments.Name + ".xml";
                            new GridLocalisation().RenameAndHideColumns(gvPickingDocuments, columnCaptions, hiddenColumns, xmlFilePath);
                            new GridLocalisation().InitGrid(gcViewPickingDocuments, FormName, gcViewPickingDocuments.Name + ".xml");
                            firstLoad = false;
                        }

                        // Looks the columns up by field name. If the bound type has no such
                        // column, the lookup returns null and the resulting exception ends in the
                        // catch below.
                        gvPickingDocuments.Columns[_insert_date].DisplayFormat.FormatString = "g";
                        gvPickingDocuments.Columns[_erp_insert_date].DisplayFormat.FormatString = "g";

                        if (pickingHeadList != null)
                        {
                            // The loading panel and busy cursor are cleared before the delegation
                            // fill, so the grid is usable while rows update one by one.
                            gvPickingDocuments.HideLoadingPanel();
                            this.Cursor = Cursors.Default;
                            bool returnResult = await FillOrdersWithWorkerDelegation(pickingHeadList);
                            // Rebinds only if every row was processed and the grid still shows
                            // this same list. If a newer load has replaced the data source in the
                            // meantime, that newer list is left alone.
                            if (returnResult && gcViewPickingDocuments.DataSource == pickingHeadList)
                            {
                                gcViewPickingDocuments.DataSource = pickingHeadList;
                                gcViewPickingDocuments.RefreshDataSource();
                            }
                        }
                    }

                    // Also reached when the stock delegation panel is enabled and the binding
                    // block above was skipped.
                    gvPickingDocuments.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status, the error detail is read from the response and its
                    // code is shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPickingDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // Catches network, deserialisation and grid errors alike and shows them through
                // the shared error formatter, tagged with this method's name.
                this.Cursor = Cursors.Default;
                gvPickingDocuments.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingDocuments"));
            }
        }
        /// <summary>
        /// Awaits AddWorkerDelegationToHead for each row in turn, then calls ResetItem so the grid
        /// redraws that row. Before each row it checks that the list still has its starting count.
        /// For example, with 10 rows, if one is removed after three are done, the count is 9 and
        /// the method returns false without touching the rest. It returns true only when every row
        /// was processed.
        /// </summary>
        private async Task<bool> FillOrdersWithWorkerDelegation(BindingList<PickingHead> pickingHead)
        {
            int orderCount = pickingHead.Count;
            for (int i = 0; i < orderCount; i++)
            {
                if (pickingHead == null || orderCount != pickingHead.Count)
                    return false;

                await AddWorkerDelegationToHead(pickingHead[i], true);
                pickingHead.ResetItem(i);
            }
            return true;
        }
        /// <summary>
        /// Collects the filter parameters, whose keys already carry their trailing "=". Empty text
        /// boxes and null lookups add nothing. For example, an active status, ERP head "123" and
        /// the 1000-row limit yield the entries status, pickingErpHead=123, insertDtFrom and
        /// numberOfRows=1000, which UriFriendly.getParameterString turns into the query string.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            string date_time_format = "yyyy-MM-dd";
            var filterProperties = new Dictionary<string, string>();
            if (luePickingDocStatus.EditValue != null && !string.IsNullOrEmpty(luePickingDocStatus.EditValue.ToString()))
                filterProperties.Add("status=", luePickingDocStatus.EditValue.ToString());
            if (lueDocumentType.EditValue != null && !string.IsNullOrEmpty(lueDocumentType.EditValue.ToString()))
                filterProperties.Add("documentType=", lueDocumentType.EditValue.ToString());
            if (!string.IsNullOrEmpty(teErpHead.Text))
                filterProperties.Add("pickingErpHead=", teErpHead.Text);
            if (deInsertDtFrom.EditValue != null)
            {
                // DateEdit holds a DateTime. Formatting as yyyy-MM-dd drops the time of day, so
                // the filter starts at the beginning of the selected date's day.
                filterProperties.Add("insertDtFrom=", ((DateTime)deInsertDtFrom.EditValue).ToString(date_time_format));
            }
            if (!string.IsNullOrEmpty(teCustomerFilter.Text))
                filterProperties.Add("customerCodeOrName=", teCustomerFilter.Text);
            if (!string.IsNullOrEmpty(teWarehouseFilter.Text))
                filterProperties.Add("warehouseCodeOrName=", teWarehouseFilter.Text);
            if (!string.IsNullOrEmpty(teAnalyticsFilter.Text))
                filterProperties.Add("analyticsCodeOrName=", teAnalyticsFilter.Text);
            // Any entry except the last ("show all") sends its text as the row limit. With "show
            // all" selected, no numberOfRows parameter is sent.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1)
                filterProperties.Add("numberOfRows=", cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(filterProperties);
        }
        /// <summary>
        /// Applies localised texts to every labelled control and fills the six
        /// caption/hidden-column collections. It must run once per form, because the Set* methods
        /// use Dictionary.Add. It then applies captions to the top grid, using the layout file
        /// under "Picking\\". getPickingDocuments repeats this once the first real data is bound.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("Picking_FormTitle");
            btnFilterPickingDocuments.Text = ls.GetString("Picking_btnFilter");
            btnFilterClear.Text = ls.GetString("Picking_btnClear");
            btnExportView.Text = ls.GetString("Picking_btnExport");
            btnDocumentUp.ToolTip = ls.GetString("Picking_btnDocumentUp");
            btnDocumentDown.ToolTip = ls.GetString("Picking_btnDocumentDown");
            btnDocumentTop.ToolTip = ls.GetString("Picking_btnDocumentTop");
            btnDocumentBottom.ToolTip = ls.GetString("Picking_btnDocumentBottom");
            btnSaveSortOrder.ToolTip = ls.GetString("Picking_btnSaveSortOrder");
            groupFilterPickingDocuments.Caption = ls.GetString("Picking_groupFilterPickingDocuments");
            lblStatus.Text = ls.GetString("Picking_lblStatus");
            lblErpHead.Text = ls.GetString("Picking_lblErpHead");
            lblCustomerFilter.Text = ls.GetString("Picking_lblCustomerFilter");
            lblWarehouseFilter.Text = ls.GetString("Picking_lblWarehouseFilter");
            lblInsertDtFrom.Text = ls.GetString("Picking_lblInsertDtFrom");
            lblShowNumberOfRows.Text = ls.GetString("Form_lblShowNumberOfRows");
            lblAnalyticsFilter.Text = ls.GetString("Picking_lblAnalyticsFilter");
            lblDelegationWarehouse.Text = ls.GetString("Picking_lblDelegationWarehouse");
            lblDelegationDepartment.Text = ls.GetString("Picking_lblDelegationDepartment");
            lblDelegationDocument.Text = ls.GetString("Picking_lblDelegationDocument");
            btnCalculateStockDelegation.Text = ls.GetString("Picking_btnCalculateStockDelegation");
            btnConfirmStockDelegation.Text = ls.GetString("Picking_btnConfirmStockDelegation");
            btnResetToUnconfirmed.Text = ls.GetString("Picking_btnResetToUnconfirmed");
            ceReturnUnconfirmed.Text = ls.GetString("Picking_ceReturnUnconfirmed");
            gcStockDelegation.Text = ls.GetString("Picking_gcStockDelegation");
            lblDocumentType.Text = ls.GetString("Picking_lblDocumentType");
            // Indexes the group's first custom header button, so that button must exist in the
            // designer setup or this line throws.
            gcStockDelegation.CustomHeaderButtons[0].Properties.Caption = ls.GetString("Picking_gcStockDelegation_CustomHeaderButton");
            SetColumnCaptions();
            SetHiddenColumns();
            SetLevel1ColumnCaptions();
            SetLevel1HiddenColumns();
            SetLevel2ColumnCaptions();
            SetLevel2HiddenColumns();
            // The same relative path is built in getPickingDocuments. Both must agree for the
            // rename/hide pass to use the same layout file.
            string xmlFilePath = "Picking\\" + gvPickingDocuments.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvPickingDocuments, columnCaptions, hiddenColumns, xmlFilePath);
        }
        /// <summary>
        /// Maps upper-case field names to localised captions. Keys may be nested property paths
        /// such as "CUSTOMER_RECEIVER.NAME". DOCUMENT_WMS_HEAD_NUMBER and WMS_DOCUMENT_NUMBER share
        /// one resource string, so both columns show the same caption. A repeated key would make
        /// Add throw and stop LocaliseFormControls in the constructor.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ERP_HEAD", ls.GetString("ResponseDocumentFull_PICKINGHEAD_ERPHEAD"));
            columnCaptions.Add("NOTE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_NOTE"));
            columnCaptions.Add("INTERNAL_NOTE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_INTERNAL_NOTE"));
            columnCaptions.Add("INSERT_DATE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_INSERTDATE"));
            columnCaptions.Add("ERP_INSERT_DATE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_ERP_INSERT_DATE"));
            columnCaptions.Add("LOCATION_FROM_NAME", ls.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_NAME"));
            columnCaptions.Add("LOCATION_TO_NAME", ls.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_NAME"));
            columnCaptions.Add("CUSTOMER_RECEIVER.NAME", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER_NAME"));
            columnCaptions.Add("CUSTOMER_DEPARTMENT", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERDEPARTMENT_NAME"));
            columnCaptions.Add("DELIVERY_METHOD", ls.GetString("ResponseDocumentFull_PICKINGHEAD_DELIVERYMETHOD"));
            columnCaptions.Add("ID_STATUS", ls.GetString("ResponseDocumentFull_PICKINGHEAD_ID_STATUS"));
            columnCaptions.Add("DOCUMENT_WMS_HEAD_NUMBER", ls.GetString("ResponseDocumentFull_HEAD_WMSHEADNUMBER"));
            columnCaptions.Add("WMS_DOCUMENT_NUMBER", ls.GetString("ResponseDocumentFull_HEAD_WMSHEADNUMBER"));
            columnCaptions.Add("POSITIONSWORKERNAME", ls.GetString("ResponseDocumentFull_HEAD_POSITIONSWORKERNAME"));
            columnCaptions.Add("PREDETERMINED_DOCUMENT_ERP_HEAD", ls.GetString("ResponseDocumentFull_HEAD_PREDETERMINED_ERP_HEAD"));
            columnCaptions.Add("CUSTOMER_RECEIVER", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER"));
            columnCaptions.Add("CUSTOMER_PAYER", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER"));
            columnCaptions.Add("CUSTOMER_RECEIVER_CODE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER_CODE"));
            columnCaptions.Add("CUSTOMER_RECEIVER_NAME", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERRECEIVER_NAME"));
            columnCaptions.Add("CUSTOMER_PAYER_CODE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER_CODE"));
            columnCaptions.Add("CUSTOMER_PAYER_NAME", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMERPAYER_NAME"));
            columnCaptions.Add("ID_DELIVERY_METHOD", ls.GetString("ResponseDocumentFull_PICKINGHEAD_ID_DELIVERY_METHOD"));
            columnCaptions.Add("LOCATION_FROM_ID", ls.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_ID"));
            columnCaptions.Add("LOCATION_FROM_CODE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_FROM_CODE"));
            columnCaptions.Add("LOCATION_TO_ID", ls.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_ID"));
            columnCaptions.Add("LOCATION_TO_CODE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_LOCATION_TO_CODE"));
            columnCaptions.Add("PICKING_HEAD_ID", ls.GetString("ResponseDocumentFull_PICKINGHEAD_PICKING_HEAD_ID"));
            columnCaptions.Add("SORT_ORDER", ls.GetString("ResponseDocumentFull_PICKINGHEAD_SORT_ORDER"));
            columnCaptions.Add("WORKERDELEGATION", ls.GetString("ResponseDocumentFull_WORKER_DELEGATION"));
            columnCaptions.Add("CONFIRMED", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CONFIRMED"));
            columnCaptions.Add("ALLOW_PARTIAL", ls.GetString("ResponseDocumentFull_PICKINGHEAD_ALLOW_PARTIAL"));
            columnCaptions.Add("CUSTOMER_DEPARTMENT_ERP_CODE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_CUSTOMER_DEPARTMENT_ERP_CODE"));
            columnCaptions.Add("EXPECTED_DELIVERY_DATE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_EXPECTED_DELIVERY_DATE"));
            columnCaptions.Add("PREPARE_PACKAGE_DATE", ls.GetString("ResponseDocumentFull_PICKINGHEAD_PREPARE_PACKAGE_DATE"));
            columnCaptions.Add("ID_DOCUMENT_ERP_SETTING", ls.GetString("ResponseDocumentFull_PICKINGHEAD_ID_DOCUMENT_ERP_SETTING"));
            columnCaptions.Add("PAYMENT_METHOD", ls.GetString("ResponseDocumentFull_PICKINGHEAD_PAYMENT_METHOD"));
            columnCaptions.Add("CARGO_ERP_ORDER_LINK_TYPE", ls.GetString("ResponseDocumentFull_CARGO_ERP_ORDER_LINK_TYPE"));
            columnCaptions.Add("CUSTOM_FIELD_1", ls.GetString("ResponseDocumentFull_CUSTOM_FIELD_1"));
            columnCaptions.Add("CUSTOM_FIELD_DATE_1", ls.GetString("ResponseDocumentFull_CUSTOM_FIELD_DATE_1"));
            columnCaptions.Add("CUSTOM_FIELD_2", ls.GetString("ResponseDocumentFull_CUSTOM_FIELD_2"));
            columnCaptions.Add("CUSTOM_FIELD_DATE_2", ls.GetString("ResponseDocumentFull_CUSTOM_FIELD_DATE_2"));
            columnCaptions.Add("ANALYTIC_CODE", ls.GetString("ResponseDocumentFull_ANALYTIC_CODE"));
            columnCaptions.Add("ANALYTIC_NAME", ls.GetString("ResponseDocumentFull_ANALYTIC_NAME"));
        }
    }
}
