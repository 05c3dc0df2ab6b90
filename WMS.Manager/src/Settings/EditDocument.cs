/*
 * A DevExpress dialog form for editing the settings of one WMS document type, spread over many tab
 * pages covering general data, warehouses, picking, import and export, custom fields, scanning,
 * printing, final screen and filters. The constructor is the only entry point shown. It builds the
 * controls, creates the localiser and two API service clients, then fills fixed lists, document
 * fields, grids and settings in a set order. It sets _firstLoadComplete last. The document, the
 * settings object and a set of change flags are the state that the fill steps and later edits
 * share.
 */
namespace WMS.Manager.Settings
{
    using DevExpress.XtraBars.Navigation;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WMS.Domain.Manager.Internal;
    using WMS.Manager.Common;
    using WMS.Manager.Common.Settings;

    public partial class EditDocument : XtraForm
    {
        private const string FormName = "EditDocument";

        private int _documentListIndex;

        /// <summary>
        /// Control fields of the form. The TabPane tpDocumentSettings holds the TabNavigationPage
        /// fields, and each page's layout, editors and grids are declared after it, roughly page by
        /// page.
        /// </summary>
        private TabPane tpDocumentSettings;
        private TabNavigationPage tabGeneral;
        private LayoutControl layoutControl1;
        private TextEdit etLastWmsNum;
        private TextEdit etLastErpNum;
        private TextEdit etErpDocType;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem cErpDocType;
        private LayoutControlItem cLastErpNum;
        private LayoutControlItem cLastWmsNum;
        private CheckEdit ceLocTo;
        private CheckEdit ceLocFrom;
        private TextEdit etWmsMask;
        private TextEdit etTitle;
        private LayoutControlItem cTitle;
        private LayoutControlItem cWmsMask;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private GridControl gcWarehouses;
        private GridView gvWarehouses;
        private BindingSource documentWarehousesBindingSource;
        private TabNavigationPage tabWarehouseSettings;
        private TabNavigationPage tabPicking;
        private CheckEdit ceEnableAddPosition;
        private CheckEdit ceDepartment;
        private LayoutControlItem layoutControlItem1;
        private CheckEdit ceAllowMTOAInput;
        private LookUpEdit lueWMSTypes;
        private LayoutControlItem lciWMSTypes;
        private TabNavigationPage tabPickingLink;
        private GridControl gcPickingLink;
        private GridView gvPickingLink;
        private GridColumn colIdPickingErpSetting;
        private GridColumn colErpDocumentType;
        private GridColumn colLinked;
        private BindingSource pickingErpSettingLinkBindingSource;
        private GridColumn colTitle;
        private PanelControl pnlPicking;
        private TabNavigationPage tabCargoList;
        private LayoutControl layoutControl2;
        private ComboBoxEdit cbeCargoListCheckProductOvership;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem lciCheckExceededAmountsCargoList;
        private EmptySpaceItem emptySpaceItem1;
        private GridColumn colOutputIdDocumentErpSetting;
        private TabNavigationPage tabOrderImportExport;
        private LayoutControl layoutControl3;
        private LayoutControlGroup layoutControlGroup3;
        private CheckEdit ceDefaultOrderConfirmStatus;
        private LayoutControlItem layoutControlItem6;
        private ComboBoxEdit cbeCheckExpiredSerialDueDate;
        private LayoutControlItem layoutControlItem9;
        private CheckEdit ceUseConfirmedColumn;
        private TabNavigationPage tabCustomFields;
        private LayoutControl layoutControl4;
        private CheckEdit ceCF2Obligatory;
        private CheckEdit ceCF2Editable;
        private CheckEdit ceCF2Visible;
        private TextEdit etCF2Name;
        private CheckEdit ceCF1Editable;
        private CheckEdit ceCF1Obligatory;
        private CheckEdit ceCF1Visible;
        private TextEdit etCF1Name;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem lciCustomField1Name;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem lciCustomField2Name;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlItem layoutControlItem17;
        private CheckEdit ceCF2DateSelection;
        private CheckEdit ceCF1DateSelection;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem12;
        private CheckEdit ceCF2DateSelectionObligatory;
        private CheckEdit ceCF1DateSelectionObligatory;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItem19;
        private CheckEdit ceSetNumberOfPackages;
        private LayoutControlItem layoutControlItem20;
        private TabNavigationPage tabCustomView;
        private GroupControl gcCustomViewProduct;
        private CheckEdit ceProductCustomField1Enabled;
        private LayoutControl layoutControl6;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem21;
        private EmptySpaceItem emptySpaceItem2;
        private CheckEdit ceProductCustomField2Enabled;
        private ComboBoxEdit cbProductCustomField1;
        private LayoutControlItem lciProductCustomField1;
        private LayoutControlItem layoutControlItem22;
        private CheckEdit ceProductCustomField3Enabled;
        private ComboBoxEdit cbProductCustomField2;
        private LayoutControlItem lciProductCustomField2;
        private LayoutControlItem layoutControlItem23;
        private ComboBoxEdit cbProductCustomField3;
        private LayoutControlItem lciProductCustomField3;
        private CheckEdit ceConvertReceiveToSaleOnExport;
        private LayoutControlItem layoutControlItem25;
        private EmptySpaceItem emptySpaceItem3;
        private CheckEdit ceBlockExport;
        private LayoutControlGroup groupExport;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlGroup groupImport;
        private CheckEdit ceCloseErpDocumentOnExport;
        private LayoutControlItem layoutControlItem26;
        private CheckEdit ceDocumentAddInfoAutomaticConfirm;
        private CheckEdit ceDisableAutomaticPostingInErp;
        private LayoutControlItem layoutControlItem27;
        private LabelControl lcNavigateRouteType;
        private ComboBoxEdit cbeNavigatedRouteType;
        private CheckEdit ceFEFOIssueMandatory;
        private LayoutControlItem layoutControlItem28;
        private SplitterItem splitterItem1;
        /// <summary>
        /// Two scan pages sit side by side. This one, named tabScanSettings_obsolete, carries the
        /// check boxes suffixed Obsolete, while tabScanSettings further down has same-named check
        /// boxes without the suffix, so edits must target the right set.
        /// </summary>
        private TabNavigationPage tabScanSettings_obsolete;
        private PanelControl pcScanning;
        private RadioGroup rgScannedCodeReflection;
        private GroupControl gcScannedCodeReflection;
        private GroupControl gcWhenScannedAddAmount;
        private CheckEdit ceAddPackAmountToPosition;
        private CheckEdit ceAddAmountInPackingWhenScannedObsolete;
        private CheckEdit ceAddAmountInGs1WhenScannedObsolete;
        private TabNavigationPage tabScanSettings;
        private PanelControl panelControl1;
        private GroupControl gcScanCode;
        private CheckEdit ceAddOnePiece;
        private CheckEdit ceAddAmountInPackingWhenScanned;
        private CheckEdit ceAddAmountInGs1WhenScanned;
        private CheckEdit ceFillToTheExpectedQuantity;
        private CheckEdit ceAllowIssueLotNotOnStock;
        private LayoutControlItem layoutControlItem5;
        private TabNavigationPage tabPrinting;
        private PanelControl panelControl2;
        private LabelControl lcSaopReportId;
        private TextEdit teSaopReportId;
        private CheckEdit ceSaopGetPdf;
        private CheckEdit ceChangeLinkedWorkOrderStatus;
        private LayoutControlItem layoutControlItem29;
        private ComboBoxEdit cbeUserLockDocument;
        private LayoutControlItem layoutControlItem4;
        private CheckEdit ceImportEmptyDocument;
        private LayoutControlItem layoutControlItem31;
        private CheckEdit ceSaopShipping;
        private LayoutControlItem lciSaopShipping;
        private PanelControl pcScanTab1;
        private ComboBoxEdit cbLimitAmountByPackages;
        private LabelControl lcLimitAmountByPackages;
        private ComboBoxEdit cbeGenerateLabel;
        private LayoutControlItem lciGenerateLabel;
        private TabNavigationPage tabMiscellaneous;
        private PanelControl pcMiscellaneous;
        private GroupControl gcNotes;
        private CheckEdit ceHidePositionInternalNote;
        private CheckEdit ceHidePositionNote;
        private CheckEdit ceHideDocumentInternalNote;
        private CheckEdit ceHideDocumentNote;
        private CheckEdit ceAutomaticallyConfirmAllLocationsOnDocument;
        private CheckEdit ceAllowConnectingMultipleDocuments;
        private PanelControl panelControl3;
        private LabelControl lblExportPositionOrder;
        private ComboBoxEdit cbeExportPositionOrder;
        private LayoutControlItem layoutControlItem30;
        private CheckEdit ceExportPositionNoteToSaopWorkOrder;
        private LayoutControlItem layoutControlItem32;
        private CheckEdit ceBlockDocumentCloseIfNot100Completed;
        private GroupControl gcOther;
        private CheckEdit ceAutomaticProductConfirm;
        private CheckEdit ceAllowNegativeAmountOnPosition;
        private TextEdit teSetDocumentNoteIfPositionNoteForSerialOrDateExists;
        private ComboBoxEdit cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists;
        private LabelControl lblSetDocumentNoteIfPositionNoteForSerialOrDateExists;
        private TextEdit teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer;
        private CheckEdit ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer;
        private TextEdit teSetPositionNoteIfSerialOrDateNotAsExpected;
        private CheckEdit ceSetPositionNoteIfSerialOrDateNotAsExpected;
        private CheckEdit ceCertificateWarning;
        private CheckEdit ceDescriptionWarning;
        private CheckEdit ceTechnicalDescriptionWarning;
        private CheckEdit ceNoteWarning;
        private CheckEdit ceSerialNumberIsOptional;
        private DevExpress.Utils.ImageCollection navbarImageCollection;
        private LabelControl lblNumberOfCopies;
        private TextEdit teNumberOfCopies;
        private GroupControl gcPrintFromSAOP;
        private GroupControl gcPrintPostLabels;
        private LabelControl lcPrinterOnDocument;
        private ComboBoxEdit cbePrinterOnDocument;
        private SimpleButton btnClearPrinterOnDocument;
        private CheckEdit ceExportDocumentNoteToSaopWorkOrder;
        private LayoutControlItem layoutControlItem35;
        private CheckEdit cePricerEnabled;
        private CheckEdit ceJungheinrichAPIEnabled;
        private CheckEdit ceWmsOrder;
        private LayoutControlItem layoutControlItem36;
        private CheckEdit ceShowRoutePlanSearch;
        private LayoutControlItem layoutControlItem37;
        private CheckEdit ceExportDocumentAsIssueWithConsignmentWarehouse;
        private LayoutControlItem layoutControlItem38;
        private TabNavigationPage tabReports;
        private GridControl gcPrintTemplate;
        private GridView gvPrintTemplate;
        private TextEdit teNextWarehouseMove;
        private LayoutControlItem lciNextWarehouseMove;
        private TextEdit teAddWarehouseReceipt;
        private LayoutControlItem lciAddWarehouseReceipt;
        private CheckEdit ceWeightWarning;
        private LabelControl lblDefaultCustomer;
        private ButtonEdit teDefaultCustomer;
        private GroupControl gcPrintFromWMS;
        private ComboBoxEdit cbePrinter;
        private ComboBoxEdit cbeReportTemplate;
        private LabelControl lblReportTemplate;
        private LabelControl lblPrinter;
        private CheckEdit ceWmsGetPdf;
        private ComboBoxEdit cbeAllowSelectedLocationUsageTypes;
        private LabelControl lcAllowSelectedLocationUsageTypes;
        private TextEdit teDocumentTypeForAddDocument;
        private LayoutControlItem lciDocumentTypeForAddDocument;
        private CheckEdit ceOverwriteSAOPDocumentWithPOD;
        private LayoutControlItem layoutControlItem39;
        private TabNavigationPage tabFinalScreenSetting;
        private GroupControl middlePanel;
        private PanelControl panelControl4;
        private GridControl gcFinalScreenSettingsLinkedToDocument;
        private GridView gvFinalScreenSettingsLinkedToDocument;
        private PanelControl panelControl6;
        private SimpleButton btnMoveDownTheOrder;
        private SimpleButton btnMoveUpTheOrder;
        private PanelControl panelControl8;
        private SimpleButton btnMoveSettingFromDocument;
        private SimpleButton btnMoveSettingToDocument;
        private PanelControl panelControl9;
        private GridControl gcFinalScreenSettings;
        private GridView gvFinalScreenSettings;
        private TabNavigationPage tabFilter;
        private GroupControl gcFilter;
        private CheckEdit ceCustomerName;
        private CheckEdit ceErpHead;
        private CheckEdit ceWmsHead;
        private CheckEdit ceCustomField1;
        private CheckEdit ceCustomField2;
        private CheckEdit ceDeliveryMethod;
        private CheckEdit cePaymentMethod;
        private CheckEdit cePickingBook;
        private CheckEdit ceDocumentType;
        private CheckEdit ceRoute;
        private CheckEdit ceDocumentBook;
        private CheckEdit ceOrderDateFrom;
        private CheckEdit ceStatus;
        private LayoutControl layoutControl5;
        private PanelControl panelControl11;
        private SimpleButton btnSave;
        private SimpleButton btnDeleteDocument;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem48;
        private LayoutControlItem layoutControlItem57;
        private LayoutControlItem layoutControlItem58;
        private PanelControl panelControl10;

        /// <summary>
        /// Eight document type ids held as plain ints, grouped under a picking name. The readonly
        /// modifier only stops the field from being reassigned; the list contents can still be
        /// added to or removed from.
        /// </summary>
        private readonly List<int> _documentTypesPicking = new List<int>() { 11, 16, 12, 17, 13, 15, 20, 21 };

        /// <summary>
        /// The three lists start empty rather than null, so code that walks them before any data
        /// has been loaded sees zero items instead of throwing.
        /// </summary>
        private List<DocumentSetting> _documentSettingList = new List<DocumentSetting>();
        private List<DocumentType> _documentTypesList = new List<DocumentType>();
        private List<PickingOutputLink> _documentOutputLink = new List<PickingOutputLink>();
        /// <summary>
        /// Unlike the lists above, these two start as null and stay null until something assigns
        /// them, so readers must check for null first.
        /// </summary>
        private List<Printer> _printerList = null;
        private PrintTemplateTypes _templateType = null;
        private bool _isOutputLinkMandatory = false;
        /// <summary>
        /// _firstLoadComplete is set to true only as the very last statement of the constructor, so
        /// it is false during every fill call the constructor makes. Code reading it can tell
        /// values set while the form is being filled from later edits by the user.
        /// _settingsLoadComplete starts false in the same way.
        /// </summary>
        private bool _firstLoadComplete = false;
        private bool _settingsLoadComplete = false;
        /// <summary>
        /// Per-field change markers that all start false. Each name pairs with one editor (SAOP
        /// report id, next warehouse move, default customer, add warehouse receipt, document type
        /// for add document, linked final screen display order), marking whether that value has
        /// been changed.
        /// </summary>
        private bool _saopReportIdForDocumentValueChanged = false;
        private bool _nextWarehouseMoveValueChanged = false;
        private bool _defaultCustomerValueChanged = false;
        private bool _addWarehouseReceiptAfterWorkOrderMoveValueChanged = false;
        private bool _documentTypeForAddDocumentValueChanged = false;
        private bool _linkedFinalScreenSettingDisplayOrderValueChanged = false;

        /// <summary>
        /// Starts as an empty Customer object rather than null, so its members can be read before
        /// any default customer has been chosen.
        /// </summary>
        private Customer _defaultCustomer = new Customer();

        /// <summary>
        /// Final screen settings are kept in two separate lists, one named unlinked and one named
        /// linked to the document. The form has two matching grids and move buttons for them.
        /// </summary>
        private List<FinalScreenSetting> _unlinkedFinalScreenSettingList = new List<FinalScreenSetting>();
        private List<FinalScreenSetting> _linkedFinalScreenSettingList = new List<FinalScreenSetting>();
        private List<FilterSetting> _filterSettingList = new List<FilterSetting>();

        /// <summary>
        /// Counter that starts at zero; the misspelt name "Tabel" is the field's real identifier
        /// and must be kept as written.
        /// </summary>
        private int _numOfSelectedElementsInLinkedTabel = 0;

        /// <summary>
        /// Hands back the _document field exactly as the constructor stored it from its argument.
        /// It can be null, since the constructor itself allows for a null document.
        /// </summary>
        public WMS.Domain.Manager.Internal.Document getDocument()
        {
            return _document;
        }

        private WMS.Domain.Manager.Internal.Document _document = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Created eagerly with the form, unlike the API services and the localiser, which wait for
        /// the settings in the constructor.
        /// </summary>
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Two clients built from the same settings but different service paths: apiService uses
        /// "/ManagerDocumentSettingApi.svc/", apiServiceManager uses "/ManagerApi.svc/". Calls must
        /// go to the client whose path matches the service.
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceManager = null;
        /// <summary>
        /// Localiser built from _settings.CInfo in the constructor; it stays null until then, so
        /// nothing may localise before that step.
        /// </summary>
        private LocalisedString ls = null;


        /// <summary>
        /// Column name lists and a caption map for the grids, all starting empty; hiddenColumns has
        /// separate counterparts for the unlinked and linked final screen grids.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        List<string> hiddenColumnsUnlinkedFinalScreenSettings = new List<string>();
        List<string> hiddenColumnsLinkedFinalScreenSettings = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();



        #region Init

        /// <summary>
        /// document may be null; settings must not be, because _settings.CInfo is read right after
        /// assignment and a null settings object would throw a NullReferenceException there.
        /// </summary>
        public EditDocument(WMS.Domain.Manager.Internal.Document document, WmsSettings settings)
        {
            // Must run first: the control fields declared above are only usable after
            // InitializeComponent, and every later step touches them.
            InitializeComponent();

            _settings = settings;
            // ls depends on _settings, so _settings has to be assigned on the line before.
            // Building ls before LocaliseFormControls means the localiser exists by the time the
            // form is localised.
            ls = new LocalisedString(_settings.CInfo);
            // _document is stored before any fill call, so both the passed argument and the field
            // hold the same value during filling.
            _document = document;
            LocaliseFormControls();
            // Both service clients are created before any Fill step, so they already exist while
            // the form is being filled.
            apiService = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            // Fixed controls that do not depend on the document are filled before fillControls and
            // the grid fills that take _document.
            FillFixedControls();
            fillControls(_document);
            FillGridWithWarehouses(_document);
            FillGridWithPrintTemplates(_document);

            FillGridWithFinalScreenSettings(_document);
            // Filter settings are only fetched when a document is present and its type is
            // WMS.Domain.IFC.DOCUMENT_TYPE.ISKANJE_NAROCIL. For a null document the &&
            // short-circuits, so document_type_id is never read and no filter call is made.
            if (_document != null && _document.document_type_id == WMS.Domain.IFC.DOCUMENT_TYPE.ISKANJE_NAROCIL) GetFilterSettings(_document);

            // The product custom view combo boxes are filled before FillSettings runs with the
            // document.
            FillProductCustomViewComboBox();
            FillSettings(_document);

            // Delete availability is decided after all fills, so it sees the document as loaded.
            CheckIfDocumentAllowedToDelete(_document);
            // Last step: from here on, _firstLoadComplete is true for all later edits and events.
            _firstLoadComplete = true;
        }

        #endregion
    }
}
