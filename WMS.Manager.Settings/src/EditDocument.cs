/*
 * Edits the settings of one warehouse document type in a DevExpress form. The constructor stores
 * the settings, builds a LocalisedString from them, creates two ApiService clients for different
 * service paths, and then runs a fixed series of fill steps. The central step, fillControls,
 * either copies fields from the given Document into the editors or writes defaults when the
 * Document is null. It then shows, hides, enables or disables tabs and check editors according to
 * the document's document_type_id. _firstLoadComplete turns true only once every fill step in the
 * constructor has returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DocumentSetting = WMS.Domain.Manager.Internal.DocumentSetting;
using System.Linq;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Documents;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;

namespace WMS.Manager.Settings
{
	public partial class EditDocument : XtraForm
	{
		/// <summary>
		/// Document whose settings the form shows; fillControls treats null as a new document,
		/// writing default values and hiding every tab it manages.
		/// </summary>
		private Document _document = null;

		/// <summary>
		/// Built in the constructor from the CultureInfo-like CInfo of _settings, so it exists only
		/// after _settings is assigned.
		/// </summary>
		private LocalisedString ls = null;
		private WmsSettings _settings = null;
		private SettingsProtector _settProtect = new SettingsProtector();
		/// <summary>
		/// Client for the document-setting service path; apiServiceManager below uses the general
		/// manager path with the same settings.
		/// </summary>
		private ApiService apiService = null;
		private ApiService apiServiceManager = null;

		List<string> hiddenColumns = new List<string>();
		Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

		/// <summary>
		/// Document type ids for which fillControls shows both picking tabs; any other id hides
		/// them.
		/// </summary>
		private readonly List<int> _documentTypesPicking = new List<int>()  // Document type id of picking documents
		{
			11,
			16,
			12,
			17,
			13,
			15,
			20
		};

		private List<DocumentSetting> _documentSettingList = new List<DocumentSetting>();
		private List<DocumentType> _documentTypesList = new List<DocumentType>();

		private List<PickingOutputLink> _documentOutputLink = new List<PickingOutputLink>();

		/// <summary>
		/// Starts as null, unlike the neighbouring lists, which start empty.
		/// </summary>
		private List<Printer> _printerList = null;

		private bool _isOutputLinkMandatory = false;

		/// <summary>
		/// Set to true as the constructor's last statement, after every fill call has run.
		/// </summary>
		private bool _firstLoadComplete = false;
		private bool _settingsLoadComplete = false;

		private bool _saopReportIdForDocumentValueChanged = false;

		/// <summary>
		/// Returns the _document field, which holds the Document passed to the constructor unless
		/// something reassigns it.
		/// </summary>
		public Document getDocument()
		{
			return _document;
		}

		/// <summary>
		/// Order matters here: InitializeComponent must run first because every later step touches
		/// its controls. _settings must be assigned before the LocalisedString and the two
		/// ApiService clients are built from it. The fill calls all run before _firstLoadComplete
		/// is set, and CheckIfDocumentAllowedToDelete runs last among them.
		/// </summary>
		public EditDocument(Document document, WmsSettings settings)
		{
			InitializeComponent();

			_settings = settings;
			ls = new LocalisedString(_settings.CInfo);

			_document = document;

			LocaliseFormControls();

			apiService = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
			apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");

			FillFixedControls();

			fillControls(_document);
			FillGridWithWarehouses(_document);
			FillWMSTypeComboBox();

			FillPrintersAsync();
			FillProductCustomViewComboBox();
			FillSettings(_document);

			CheckIfDocumentAllowedToDelete(_document);

			_firstLoadComplete = true;
		}

		/// <summary>
		/// Copies the document's header fields into the editors and sets which tabs and options
		/// apply to its document_type_id. With a null document it writes defaults and hides every
		/// optional tab. Both branches end by syncing the custom-field check editors.
		/// </summary>
		private void fillControls(Document document)
		{
			if (document != null)
			{
				etErpDocType.Text = document.erp_document_type;
				// The numeric counters are shown as their ToString text; the null branch shows "0"
				// for both.
				etLastErpNum.Text = document.last_used_erp_num.ToString();
				etLastWmsNum.Text = document.last_used_wms_num.ToString();
				etTitle.Text = document.title;
				etWmsMask.Text = document.wms_mask;

				ceLocFrom.Checked = document.location_from_required;
				ceLocTo.Checked = document.location_to_required;

				if (_documentTypesPicking.Contains(document.document_type_id))
				{
					tabPicking.PageVisible = true;
					tabPickingLink.PageVisible = true;
				}
				else
				{
					tabPicking.PageVisible = false;
					tabPickingLink.PageVisible = false;
				}

				// Each option below is enabled only for the type ids or type sets named in its
				// condition. For example, with document_type_id 6 close-on-export is enabled while
				// disable-automatic-posting is disabled, and for any other id the reverse holds.
				ceConvertReceiveToSaleOnExport.Enabled = document.document_type_id == 2 || document.document_type_id == 1;
				ceCloseErpDocumentOnExport.Enabled = document.document_type_id == 6;
				ceDisableAutomaticPostingInErp.Enabled = !(document.document_type_id == 6);
				ceChangeLinkedWorkOrderStatus.Enabled = (document.document_type_id == 13 || document.document_type_id == 12);
				ceSaopShipping.Enabled = (document.document_type_id == 1 || document.document_type_id == 11 || document.document_type_id == 16 || document.document_type_id == 31 || document.document_type_id == 19);
				ceAllowConnectingMultipleDocuments.Enabled = (document.document_type_id == 11 || document.document_type_id == 12 || document.document_type_id == 13);
				ceSerialNumberIsOptional.Enabled = (document.document_type_id == 11);
				// Enabled for every id in the picking-documents set plus type 5.
				ceAutomaticProductConfirm.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_DOCUMENTS.Contains(document.document_type_id) || document.document_type_id == 5;
				ceExportPositionNoteToSaopWorkOrder.Enabled = !(document.document_type_id == 4);
				ceExportDocumentNoteToSaopWorkOrder.Enabled = !(document.document_type_id == 4);
				ceFEFOIssueMandatory.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id);
				ceAllowIssueLotNotOnStock.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id);

				tabCargoList.PageVisible = EnumDocumentTypeSelector.DOCUMENT_TYPES_CARGO_LIST.Contains(document.document_type_id);

				// The obsolete scan tab is hidden for every document; tabScanSettings below
				// replaces it and is hidden only for picking-order types.
				tabScanSettings_obsolete.PageVisible = false;		// OBSOLETE
				tabScanSettings.PageVisible = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER.Contains(document.document_type_id);

				tabCustomFields.PageVisible = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER.Contains(document.document_type_id);
				tabCustomView.PageVisible = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER.Contains(document.document_type_id);

				// Reports appear for issue types and, in addition, for type 13.
				tabReports.PageVisible = EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(document.document_type_id) || 13 == document.document_type_id;

				// Joins the three picking-order sets (receive, issue, warehouse move) into one
				// sequence, so an id found in any of them enables the default confirm status.
				ceDefaultOrderConfirmStatus.Enabled = EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_RECEIVE
					.Concat(EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_ISSUE)
					.Concat(EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_WAREHOUSE_MOVE)
					.Contains(document.document_type_id);

				ceImportEmptyDocument.Enabled = (document.document_type_id == 20 || document.document_type_id == 34);

				ceAutomaticallyConfirmAllLocationsOnDocument.Enabled = (document.document_type_id == 11 || document.document_type_id == 13);

				// Two-step check. The first line disables the option for inventory types, and the
				// second runs only if it is still enabled and then also disables it for
				// stock-transfer types. The option therefore ends enabled only when the id is in
				// neither set.
				ceAllowNegativeAmountOnPosition.Enabled = !EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_INVENTORY.Contains(document.document_type_id);
				if (ceAllowNegativeAmountOnPosition.Enabled)
				{
					ceAllowNegativeAmountOnPosition.Enabled = !EnumDocumentTypeSelector.DOCUMENT_TYPES_STOCK_TRANSFER.Contains(document.document_type_id);
				}

				// The whole export group is disabled for picking-order documents. The
				// position-order combo and its label use their own 11/12/13 condition.
				groupExport.Enabled = !EnumDocumentTypeSelector.DOCUMENT_TYPES_PICKING_ORDER_DOCUMENTS.Contains(document.document_type_id);
				cbeExportPositionOrder.Enabled = (document.document_type_id == 11 || document.document_type_id == 13 || document.document_type_id == 12);
				lblExportPositionOrder.Enabled = (document.document_type_id == 11 || document.document_type_id == 13 || document.document_type_id == 12);

				// The enum value of generate_label is used directly as the combo index, so the
				// combo items must stay in the enum's numeric order. For example, a value of 2
				// selects the third item.
				cbeGenerateLabel.SelectedIndex = (int) document.generate_label;
				// The label choice is locked while the number-of-packages check editor is
				// unchecked at this point. This method never sets ReadOnly back to false.
				if (!ceSetNumberOfPackages.Checked)
				{
					cbeGenerateLabel.ReadOnly = true;
				}

				// The WMS type cannot be changed once a document exists; the null branch leaves
				// this lookup as the designer set it.
				lueWMSTypes.ReadOnly = true;

				etTitle.Enabled = true;
				// In both branches the title stays editable while the WMS mask is disabled and
				// read-only.
				etWmsMask.Enabled = false;

				etTitle.ReadOnly = false;
				etWmsMask.ReadOnly = true;
            }
            else
            {
				etErpDocType.Text = "";
				etLastErpNum.Text = "0";
				etLastWmsNum.Text = "0";
				etTitle.Text = "";
				// Placeholder mask for a new document, shown read-only like an existing mask.
				etWmsMask.Text = "XXXXXXXXXXX";


				etTitle.Enabled = true;
				etWmsMask.Enabled = false;

				etTitle.ReadOnly = false;
				etWmsMask.ReadOnly = true;

				// Every optional tab is hidden for a new document, so tabGeneral is the one page
				// this method leaves untouched.
				tabPicking.PageVisible = false;
				tabPickingLink.PageVisible = false;
				tabWarehouseSettings.PageVisible = false;
				tabCargoList.PageVisible = false;
				tabOrderImportExport.PageVisible = false;
				tabScanSettings_obsolete.PageVisible = false;
				tabCustomFields.PageVisible = false;
				tabCustomView.PageVisible = false;
				tabScanSettings.PageVisible = false;
				tabReports.PageVisible = false;
				tabMiscellaneous.PageVisible = false;
			}

			// Runs for both existing and new documents, so the obligatory check editors always
			// match their parent check editors after a fill.
			setCheckEditControls();
		}

		/// <summary>
		/// Ties each "obligatory" check editor to its parent. The child is enabled only while the
		/// parent is checked, and unchecking the parent also clears the child. For example, with
		/// ceCF1Editable unchecked, ceCF1Obligatory becomes unchecked and disabled. Custom field 1
		/// and 2 follow the same rule for both editability and date selection.
		/// </summary>
		private void setCheckEditControls()
		{
			if (!ceCF1Editable.Checked)
			{
				ceCF1Obligatory.Checked = false;
				ceCF1Obligatory.Enabled = false;
			}
			else
			{
				ceCF1Obligatory.Enabled = true;
			}

			if (!ceCF2Editable.Checked)
			{
				ceCF2Obligatory.Checked = false;
				ceCF2Obligatory.Enabled = false;
			}
			else
			{
				ceCF2Obligatory.Enabled = true;
			}

			if (!ceCF1DateSelection.Checked)
			{
				ceCF1DateSelectionObligatory.Checked = false;
				ceCF1DateSelectionObligatory.Enabled = false;
			}
			else
			{
				ceCF1DateSelectionObligatory.Enabled = true;
			}

			if (!ceCF2DateSelection.Checked)
			{
				ceCF2DateSelectionObligatory.Checked = false;
				ceCF2DateSelectionObligatory.Enabled = false;
			}
			else
			{
				ceCF2DateSelectionObligatory.Enabled = true;
			}
		}


		/// <summary>
		/// Control fields that InitializeComponent, called first in the constructor, assigns;
		/// fillControls and setCheckEditControls read their state afterwards.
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
		private SimpleButton btnSave;
		private LayoutControlItem layoutControlItem2;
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
		/// fillControls hides this page for every document, including new ones.
		/// </summary>
		private TabNavigationPage tabScanSettings_obsolete;
		private PanelControl pcScanning;
		private RadioGroup rgScannedCodeReflection;
		private GroupControl gcScannedCodeReflection;
		private GroupControl gcWhenScannedAddAmount;
		private CheckEdit ceAddPackAmountToPosition;
		private CheckEdit ceAddAmountInPackingWhenScannedObsolete;
		private CheckEdit ceAddAmountInGs1WhenScannedObsolete;
		/// <summary>
		/// Shown by fillControls only when the type id is not in the picking-order set.
		/// </summary>
		private TabNavigationPage tabScanSettings;
		private PanelControl panelControl1;
		private GroupControl gcScanCode;
		private CheckEdit ceAddOnePiece;
		private CheckEdit ceAddAmountInPackingWhenScanned;
		private CheckEdit ceAddAmountInGs1WhenScanned;
		private CheckEdit ceFillToTheExpectedQuantity;
		private CheckEdit ceAllowIssueLotNotOnStock;
		private LayoutControlItem layoutControlItem5;
		private TabNavigationPage tabReports;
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
		/// <summary>
		/// Its SelectedIndex mirrors the numeric value of the document's generate_label.
		/// </summary>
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
		/// <summary>
		/// Enabled together with lblExportPositionOrder, only for type ids 11, 12 and 13.
		/// </summary>
		private ComboBoxEdit cbeExportPositionOrder;
		private LayoutControlItem layoutControlItem30;
		private CheckEdit ceExportPositionNoteToSaopWorkOrder;
		private LayoutControlItem layoutControlItem32;
		private CheckEdit ceBlockDocumentCloseIfNot100Completed;
		private GroupControl gcOther;
		private CheckEdit ceAutomaticProductConfirm;
		private CheckEdit ceAllowNegativeAmountOnPosition;
		private PanelControl panelControl4;
		private TextEdit teSetDocumentNoteIfPositionNoteForSerialOrDateExists;
		private ComboBoxEdit cbeSetDocumentNoteIfPositionNoteForSerialOrDateExists;
		private LabelControl lblSetDocumentNoteIfPositionNoteForSerialOrDateExists;
		private TextEdit teSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer;
		private CheckEdit ceSetPositionNoteIfSerialDateShorterThanTheMinimumForCustomer;
		private TextEdit teSetPositionNoteIfSerialOrDateNotAsExpected;
		private CheckEdit ceSetPositionNoteIfSerialOrDateNotAsExpected;
		private PanelControl panelControl5;
		private LayoutControlItem layoutControlItem3;
		private CheckEdit ceCertificateWarning;
		private CheckEdit ceDescriptionWarning;
		private CheckEdit ceTechnicalDescriptionWarning;
		private CheckEdit ceNoteWarning;
		/// <summary>
		/// Enabled only when document_type_id is 11.
		/// </summary>
		private CheckEdit ceSerialNumberIsOptional;
		private SimpleButton btnDeleteDocument;
		private PanelControl panelControl7;
		private LayoutControlItem layoutControlItem34;
		private LayoutControlItem layoutControlItem33;
		private ImageCollection navbarImageCollection;
		private LabelControl lblNumberOfCopies;
		private TextEdit teNumberOfCopies;
		private GroupControl gcPrintFromSAOP;
		private GroupControl gcPrintPostLabels;
		private LabelControl lcPrinterOnDocument;
		private ComboBoxEdit cbePrinterOnDocument;
		private SimpleButton btnClearPrinterOnDocument;
		/// <summary>
		/// Disabled only for type 4, matching the position-note option above it.
		/// </summary>
		private CheckEdit ceExportDocumentNoteToSaopWorkOrder;
		private LayoutControlItem layoutControlItem35;
		private CheckEdit cePricerEnabled;
		private CheckEdit ceJungheinrichAPIEnabled;
		private CheckEdit ceWmsOrder;
		private LayoutControlItem layoutControlItem36;
	}
}
