/*
 * A DevExpress form that shows one sale document (a proforma invoice) with tabs for payer,
 * receiver, delivery, warehouse, notes, positions, document links, carrier services and proof of
 * delivery. The constructor binds empty lists to the four grids, loads their saved layouts, makes
 * the link-grid columns read-only, creates one API client per service path, fills the status
 * lookup and sets the weight input mask. On load, the form fetches the document ERP settings for
 * proforma invoices into a lookup. It selects either the setting passed earlier through
 * showSpecificHeadId or the first one returned. getDocumentHeadAsync loads a head by id, then its
 * proof of delivery, then the delivery methods, and finally pushes everything into the controls.
 * State shared between these steps lives in _documentHead, _currDocumentErpSetting, _currHeadId,
 * _deliveryMethodList and preloadDeliveryCarrier.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using DevExpress.XtraBars.Ribbon;
using System.Net.Http;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Text;
using Newtonsoft.Json;
using WMS.Domain.Manager.Request;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Response;

namespace WMS.Manager.Documents
{
    public partial class Sale : DevExpress.XtraEditors.XtraForm
    {
        #region Fields

        /// <summary>
        /// Passed to every InitGrid call together with the grid's name plus ".xml", so each grid's
        /// layout is stored under this form's key.
        /// </summary>
        private const string FormName = "Sale";

        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;

        /// <summary>
        /// -1 means no ERP setting was requested. getIssueDocumentErpSettingsAsync checks for
        /// exactly -1 and then falls back to the first setting in the returned list. Only
        /// showSpecificHeadId replaces it, and only with a positive id.
        /// </summary>
        private int _currDocumentErpSetting = -1;
        /// <summary>
        /// Replaced only when the server body deserialises to a non-null head, so a null response
        /// leaves the previously loaded head in place.
        /// </summary>
        private DocumentHead _documentHead = null;
        /// <summary>
        /// Null until showSpecificHeadId receives two positive ids.
        /// </summary>
        private int? _currHeadId = null;

        /// <summary>
        /// Each client below is bound in the constructor to its own service path and built from the
        /// same settings.
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceDocumentSetting = null;
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceWarehouse = null;
        private ApiService apiServiceAndroidCommon = null;
        private ApiService apiServiceAndroidIssuePicking = null;

        private DevExpress.Utils.ImageCollection navbarImageCollection;
        private DevExpress.Utils.ImageCollection navbarImageCollectionLarge;

        private System.ComponentModel.IContainer components = null;
        private PanelControl panelControl1;
        private SimpleButton btnFirstHead;
        private SimpleButton btnPreviousHead;
        private SimpleButton btnNextHead;
        private SimpleButton btnLastHead;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private TextEdit tePayerPost;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private TextEdit tePayerCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private TextEdit tePayerName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private TextEdit tePayerAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private TextEdit tePayerCity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private TextEdit tePayerTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private TextEdit tePayerPhone;
        private TextEdit textEdit4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private TextEdit teReceiverEmail;
        private TextEdit teReceiverPost;
        private TextEdit teReceiverCode;
        private TextEdit teReceiverName;
        private TextEdit teReceiverAddress;
        private TextEdit teReceiverCity;
        private TextEdit teReceiverTax;
        private TextEdit teReceiverPhone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private TextEdit tePayerEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraTab.XtraTabControl tcDocument;
        private DevExpress.XtraTab.XtraTabPage tpPosition;
        private DevExpress.XtraGrid.GridControl gcPosition;
        private GridView gvPosition;
        private ButtonEdit teDocumentHead;
        private GridView gvDetails;
        private GroupControl grpPnlWarehouse;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private TextEdit teSaleWarehouseName;
        private TextEdit teSaleWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private SplitContainerControl splitContainerControl1;
        private SimpleButton btnReversal;
        private GroupControl gcToolbar;
        private SimpleButton btnEditNote;
        private DevExpress.XtraTab.XtraTabPage tpPositionDocumentLink;
        private DevExpress.XtraGrid.GridControl gcPositionDocumentLink;
        private GridView gvPositionDocumentLink;
        private SimpleButton btnNewDocument;
        private DevExpress.XtraTab.XtraTabPage tpDeliveryCarrierServices;
        private SimpleButton btnSave;
        private DevExpress.XtraTab.XtraTabControl xtcPayerAndReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpPayer;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private PanelControl panelControl4;
        private DevExpress.XtraTab.XtraTabPage xtpWarehouse;
        private PanelControl pnlWarehouses;
        private DevExpress.XtraTab.XtraTabControl xtcInfo;
        private DevExpress.XtraTab.XtraTabPage xtpBasicInfo;
        private PanelControl pnlBasicInfo;
        private DevExpress.XtraLayout.LayoutControl lcBasicInfo;
        private DateEdit dtCustomFieldDate2;
        private TextEdit teCustomField2;
        private DateEdit dtCustomFieldDate1;
        private TextEdit teCustomField1;
        private LookUpEdit lueDocumentErpSetting;
        private DateEdit dtCreationDate;
        private LookUpEdit lueStatus;
        private DateEdit dtMarkedExport;
        private TextEdit teMarkedExportBy;
        private DateEdit dtClosed;
        private TextEdit teClosedBy;
        private TextEdit teCreatedBy;
        private TextEdit teErpNumber;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem lciCreatedBy;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem lciClosedBy;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkedExportBy;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkedExportDt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem lciClosedDt;
        private DevExpress.XtraLayout.LayoutControlItem lciStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomField1;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomField2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem lciDocumentErpSetting;
        private DevExpress.XtraLayout.LayoutControlItem lciErpNumber;
        private DevExpress.XtraTab.XtraTabPage xtpPaymentAndDelivery;
        private PanelControl pnlPaymentAndDelivery;
        private DevExpress.XtraLayout.LayoutControl lcPaymentAndDelivery;
        private MemoEdit meCourierPackageNumberReadOnly;
        private TextEdit tePaymentMethod;
        private MemoEdit meDeliveryCarrierErrors;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciCourierPackageNumberReadOnly;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryCarrierErrors;
        private DevExpress.XtraTab.XtraTabPage xtpNote;
        private PanelControl pnlNote;
        private DevExpress.XtraLayout.LayoutControl lcNote;
        private MemoEdit meExportNote;
        private MemoEdit meNote;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem lciNote;
        private DevExpress.XtraLayout.LayoutControlItem lciExportNote;
        private GridView gridView1;
        private SimpleButton btnRecreateDeliveryLabel;
        private DevExpress.XtraTab.XtraTabPage xtpDelivery;
        private PanelControl panelControl5;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private TextEdit teDeliveryEmail;
        private TextEdit teDeliveryPost;
        private TextEdit teDeliveryName;
        private TextEdit teDeliveryAddress;
        private TextEdit teDeliveryCity;
        private TextEdit teDeliveryPhone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryPost;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryName;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryAddress;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryCity;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryPhone;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryEmail;
        private TextEdit teDeliveryCountry;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryCountry;
        private SimpleButton btnCancelParcel;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private MemoEdit meCanceledCourierPackageNumber;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem lciCanceledCourierPackageNumber;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private SimpleButton btnSaveDeliveryData;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private TextEdit teDeliveryContact;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryContact;
        private TextEdit teDeliveryCountryCode;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryCountryCode;
        private TextEdit tePackageServices;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageServices;
        private TextEdit teNumberOfPackages;
        private DevExpress.XtraLayout.LayoutControlItem lciNumberOfPackages;
        private ComboBoxEdit cbePackageType;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageType;
        private SimpleButton btnPostaSlovenijeServices;
        private DevExpress.XtraLayout.LayoutControlItem lciBtnPostaSlovenijeServices;
        private ComboBoxEdit cbeConsignmentPayer;
        private DevExpress.XtraLayout.LayoutControlItem lciConsignmentPayer;
        private TextEdit teNumberOfPackagesReadOnly;
        private DevExpress.XtraLayout.LayoutControlItem lciNumberOfPackagesReadOnly;
        private MemoEdit meCourierPackageNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciCourierPackageNumber;
        private DevExpress.XtraTab.XtraTabPage xtpProofOfDelivery;
        private DevExpress.XtraGrid.GridControl gcProofOfDelivery;
        private GridView gvProofOfDelivery;
        private DevExpress.XtraGrid.GridControl gcDeliveryCarrierServices;
        private GridView gvDeliveryCarrierServices;
        private SimpleButton btnRefresh;
        private DropDownButton btnPrintLabel;
        private ComboBoxEdit cbeDeliveryCarrier;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryMethod;
        private MemoEdit meInternalNote;
        private DevExpress.XtraLayout.LayoutControlItem lciInternalNote;
        private TextEdit teWeight;
        private DevExpress.XtraLayout.LayoutControlItem lciWeight;

        /// <summary>
        /// Supplies the culture for the localised strings and the connection settings passed to
        /// every ApiService.
        /// </summary>
        private WmsSettings _settings = null;
        private List<string> hiddenColumns = new List<string>();
        private List<string> level1hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();

        private List<PackageTypes> _packageTypes;

        private const string _idtDocumentPositionDetail = "idt_document_position_detail";

        private LocalisedString ls = null;

        private List<PrintTemplateTypes> _templateTypes;

        // define documents type
        private EnumDocumentType _listDocType = EnumDocumentType.ProformaInvoice;

        /// <summary>
        /// Starts true, so a freshly opened form counts as having no unsaved edits.
        /// </summary>
        private bool changesSaved = true;

        private string[] packageTypesWithMaxOnePackage = { "101", "103", "109", "138", "303", "304", "309", "311", "326", "327", "401" };
        private string[] packageTypesWithMoreThanOnePackage = { "104", "105" }; 

        private DocumentPosition _selectedDocumentPosition = null;

        private List<ResponseProofOfDelivery> _proofOfDeliveryList = new List<ResponseProofOfDelivery>();
        private List<DeliveryMethod> _deliveryMethodList = new List<DeliveryMethod>();
        /// <summary>
        /// getDeliveryMethodsAsync sets this back to true right before it refills the carrier combo
        /// and moves its selection to index 0.
        /// </summary>
        private bool preloadDeliveryCarrier = true;
        #endregion

        #region Constructor
        public Sale(WmsSettings settings, RibbonControl ribbonControl)
        {
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;
            // Created before anything else because LoadStatusValues, LocaliseFormControls and the
            // error dialogs all read localised text through it.
            this.ls = new WMS.Manager.Common.Settings.LocalisedString(this._settings.CInfo);

            InitializeComponent();

            // Each grid is forced to initialise before its empty typed list is bound. This way its
            // columns exist when InitGrid restores the layout and when SetEditColumns looks
            // columns up by field name.
            this.gcPosition.ForceInitialize();
            this.gcPosition.DataSource = new List<DocumentPosition>();
            this.gcPositionDocumentLink.ForceInitialize();
            this.gcPositionDocumentLink.DataSource = new List<PositionDocumentLink>();
            this.gcDeliveryCarrierServices.ForceInitialize();
            this.gcDeliveryCarrierServices.DataSource = new List<AdditionalServices>();
            this.gcProofOfDelivery.ForceInitialize();
            this.gcProofOfDelivery.DataSource = new List<ResponseProofOfDelivery>();

            // Extra product columns are added to the position view before its layout is restored,
            // so the saved layout can include them.
            new GridLocalisation().AddPositionProductColumns(this.gvPosition);

            //Init GridControl and all repository columns
            new GridLocalisation().InitGrid(this.gcPosition, FormName, this.gcPosition.Name + ".xml");
            new GridLocalisation().InitGrid(this.gcPositionDocumentLink, FormName, this.gcPositionDocumentLink.Name + ".xml");
            new GridLocalisation().InitGrid(this.gcDeliveryCarrierServices, FormName, this.gcDeliveryCarrierServices.Name + ".xml");
            new GridLocalisation().InitGrid(this.gcProofOfDelivery, FormName, this.gcProofOfDelivery.Name + ".xml");

            // Runs after the layouts are loaded, so the read-only flags apply to the columns that
            // the restored layout left in place.
            this.SetEditColumns();

            // Each client targets one service path; the endpoints called later are relative to
            // these paths.
            this.apiService = new ApiService(_settings, "/ManagerApi.svc/");
            this.apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            this.apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            this.apiServiceWarehouse = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            this.apiServiceAndroidCommon = new ApiService(_settings, "/AndroidCommonApi.svc/");
            this.apiServiceAndroidIssuePicking = new ApiService(_settings, "/AndroidIssuePickingApi.svc/");

            // The status lookup needs ls, which is why this call comes after ls is created.
            this.LoadStatusValues();

            this.LocaliseFormControls();

            // The regex accepts an optional minus sign, 1 to 14 integer digits, and optionally a
            // comma followed by 1 to 4 decimals. For example, "-12,5" and "3" match, while "12.5"
            // does not because the separator must be a comma. AutoComplete None stops the mask
            // from inserting characters on its own.
            var mask = teWeight.Properties.Mask;
            mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            mask.EditMask = @"-?(\d{1,14})(\,\d{1,4})?";
        }

        #endregion

        #region Event listeners

        /// <summary>
        /// getIssueDocumentErpSettingsAsync is async void, so it is not awaited.
        /// getPrinterTemplateType starts while the settings request is still in flight.
        /// </summary>
        private void Sale_Load(object sender, EventArgs e)
        {
            getIssueDocumentErpSettingsAsync();
            getPrinterTemplateType();
        }

        /// <summary>
        /// Locks editing on the thirteen listed document-link columns by field name. Any other
        /// column in that view keeps its default edit setting.
        /// </summary>
        private void SetEditColumns()
        {
            this.gvPositionDocumentLink.Columns["document_position_detail_id"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["document_position_id"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["picking_head_id"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["id_document_erp_setting"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["product_code"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["product_name"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["expected_amount"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["amount"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["wms_head_link"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["erp_head_link"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["serial"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["serial_lot"].OptionsColumn.AllowEdit = false;
            this.gvPositionDocumentLink.Columns["serial_due_date"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Maps each status integer to its localised caption. PopulateColumns builds the dropdown
        /// columns from the dictionary entries, and the editor starts on the active status, so a
        /// new form shows "active".
        /// </summary>
        private void LoadStatusValues()
        {
            var dataSource = new Dictionary<int, string>
            {
                { EnumStatus.ACTIVE_DOCUMENT,    ls.GetString("Status_ACTIVE_DOCUMENT")},
                { EnumStatus.REJECTED_DOCUMENT,    ls.GetString("Status_Cargo_REJECTED_DOCUMENT")},
                { EnumStatus.CLOSED_DOCUMENT,    ls.GetString("Status_Cargo_CLOSED_DOCUMENT")}
            };

            this.lueStatus.Properties.DataSource = dataSource;
            this.lueStatus.Properties.PopulateColumns();
            this.lueStatus.Properties.ForceInitialize();
            this.lueStatus.EditValue = EnumStatus.ACTIVE_DOCUMENT;
        }

        /// <summary>
        /// Only stores the ids; nothing is loaded here. Both ids must be greater than zero,
        /// otherwise the call is ignored. For example, (5, 0) leaves _currDocumentErpSetting at -1
        /// and _currHeadId at null. The stored setting id is read once the settings list comes back
        /// in getIssueDocumentErpSettingsAsync.
        /// </summary>
        public void showSpecificHeadId(int documentErpSettingId, int headId)
        {
            if (documentErpSettingId > 0 && headId > 0)
            {
                this._currDocumentErpSetting = documentErpSettingId;
                this._currHeadId = headId;
            }
        }

        /// <summary>
        /// async void, so callers cannot await it or see its failures. Every error ends in a
        /// message box, and each exit path resets the cursor. The order is: head, then proof of
        /// delivery, then delivery methods, then filling the controls.
        /// </summary>
        private async void getDocumentHeadAsync(int head_id)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // The head id is appended to the path, so head 42 requests "document/id/42".
                var response = await this.apiService.Client.GetAsync("document/id/" + head_id.ToString());
                if (response.IsSuccessStatusCode)
                {
                    // Waits synchronously for the body, which is already available once the status
                    // check has passed.
                    var responseData = response.Content.ReadAsStringAsync().Result;
                    var documentHead = JsonConvert.DeserializeObject<DocumentHead>(responseData);
                    // The null check on the first result decides whether _documentHead is
                    // replaced. A body that deserialises to null keeps the old head.
                    if (documentHead != null)
                    {
                        _documentHead = JsonConvert.DeserializeObject<DocumentHead>(responseData);
                    }

                    if (_documentHead != null)
                    {
                        // When the document has no payer, the receiver is reused so the payer tab
                        // still shows a customer.
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;
                        // Proof of delivery is requested only when a head is loaded, using the
                        // head's own id.
                        await this.getProofOfDelivery(_documentHead.document_head_id);
                    }
                    // Runs even when _documentHead is null. Its bool result is ignored, so the
                    // controls are filled even if loading the delivery methods failed.
                    await this.getDeliveryMethodsAsync(head_id);
                    this.FillControlsWithDocumentData();
                    // The cursor is reset here, after getDeliveryMethodsAsync has already reset
                    // it. A successful load ends with the normal cursor.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // The server's error response is turned into a detail object, and only its
                    // eCode is shown to the user.
                    var errorDetail = (new ExceptionDeserializer(ls)).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show((new ExceptionDeserializer(ls)).getCatchErrorDetail(ex, null, "getDocumentHeadAsync"));
            }
        }

        /// <summary>
        /// Returns true only after the carrier combo has been refilled. An HTTP error or an
        /// exception shows a message and falls through to return false.
        /// </summary>
        private async Task<bool> getDeliveryMethodsAsync(int head_id)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                var response = await apiService.Client.GetAsync("deliveryMethod/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    this._deliveryMethodList = JsonConvert.DeserializeObject<List<DeliveryMethod>>(responseData);
                     // Sorts by Code with string.CompareTo, a culture-aware comparison. Codes "B",
                     // "A" end up as "A", "B", so the combo follows code order, not name order.
                     _deliveryMethodList.Sort((x, y) => x.Code.CompareTo(y.Code));

                    // Cleared first so that repeated loads replace the carrier entries instead of
                    // appending duplicates.
                    cbeDeliveryCarrier.Properties.Items.Clear();

                    List<ProductStatus> productStatusList = new List<ProductStatus>();
                    foreach (DeliveryMethod deliveryMethod in this._deliveryMethodList)
                    {
                        // Each delivery method is wrapped as a ProductStatus carrying its Id, with
                        // its Name used for both the name and the localised name.
                        productStatusList.Add(new ProductStatus { Id = deliveryMethod.Id, Name = deliveryMethod.Name, LocalisedName = deliveryMethod.Name });
                    }

                    preloadDeliveryCarrier = true;
                    cbeDeliveryCarrier.Properties.Items.AddRange(productStatusList);
                    // Selects the first carrier in code order, which is why preloadDeliveryCarrier
                    // is set just before.
                    cbeDeliveryCarrier.SelectedIndex = 0;

                    this.Cursor = Cursors.Default;

                    return true;
                }
                else
                {
                    var errorDetail = (new ExceptionDeserializer(ls)).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show((new ExceptionDeserializer(ls)).getCatchErrorDetail(ex, null, "getDeliveryServicesAsync"));
            }

            return false;
        }

        /// <summary>
        /// async void, called from Sale_Load without being awaited. It fills the ERP-setting
        /// lookup, then selects the requested setting or the first one. An HTTP failure closes the
        /// form, while an exception only shows a message and keeps the form open.
        /// </summary>
        private async void getIssueDocumentErpSettingsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // A new client is created here for the same service path as
                // apiServiceDocumentSetting.
                ApiService api = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
                // documentTypeSelector is the integer value of ProformaInvoice, and
                // showOnlyPickingOrders is the literal "True", so only proforma-invoice settings
                // flagged as picking orders come back.
                var response = await api.Client.GetAsync(string.Format("documents/list/search?documentTypeSelector={0}&showOnlyPickingOrders={1}", ((int)EnumDocumentType.ProformaInvoice), "True"));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    var receiveDocuments = JsonConvert.DeserializeObject<List<Document>>(responseData);
                    if (receiveDocuments != null)
                    {
                        // The lookup shows each setting's title but stores erp_setting_id as its
                        // value. This is why _currDocumentErpSetting, an erp_setting_id, can be
                        // assigned to EditValue directly.
                        this.lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        this.lueDocumentErpSetting.Properties.DisplayMember = "title";
                        this.lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";
                        // These two columns define what the dropdown lists for each setting: the
                        // ERP document type and the title.
                        this.lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        this.lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));

                        // With an empty list nothing is selected, and EditValue keeps whatever it
                        // had.
                        if (receiveDocuments.Count > 0)
                        {
                            // A setting stored by showSpecificHeadId takes priority. Otherwise the
                            // first returned setting, in server order, is used.
                            if (_currDocumentErpSetting != -1) { this.lueDocumentErpSetting.EditValue = _currDocumentErpSetting; }
                            else { this.lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id; }
                        }
                    }
                    else
                    {
                        // A null deserialisation result clears the lookup's data source instead of
                        // leaving stale entries.
                        this.lueDocumentErpSetting.Properties.DataSource = null;
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On an HTTP error the form is closed before the message box is shown, so the
                    // user sees the error after the form is gone.
                    this.Cursor = Cursors.Default;
                    var errorDetail = (new ExceptionDeserializer(ls)).getErrorDetail(response);
                    this.Close();
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                // Unlike the HTTP-error branch, an exception leaves the form open with the lookup
                // unfilled.
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show((new ExceptionDeserializer(ls)).getCatchErrorDetail(ex, null, "getIssueDocumentErpSettingsAsync"));
            }
        }

        #endregion
    }
}
