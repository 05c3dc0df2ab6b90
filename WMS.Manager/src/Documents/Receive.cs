/*
 * Drives a screen for viewing one receipt document and printing it. The constructor binds empty
 * typed lists to the four grids, applies localisation and saved grid layouts, locks columns, and
 * creates one API client per service path. On load, two requests run side by side. One fills the
 * document-setting lookup, picking a preset or the first entry. The other fetches print template
 * types and builds the print drop-down from them. getDocumentHeadAsync loads a head by id,
 * defaults its payer, loads its proofs of delivery and then fills the controls. Each print menu
 * item carries the head and template it was built with; clicking one asks the server for a report
 * and previews it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using System.IO;
using DevExpress.XtraEditors.Controls;
using WMS.Domain.Manager.Response;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Manager.Common.Settings;
using System.Net.Http.Headers;
using System.Net.Http.Formatting;
using System.IO.Compression;
using DevExpress.XtraGrid.Views.Layout;

namespace WMS.Manager.Documents
{
    public partial class Receive : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The public screen is the plain receipt: it chains to the protected constructor with the
        /// Receive document type and the RECEIVE list selector.
        /// </summary>
        public Receive(WmsSettings settings, RibbonControl ribbonControl) : this(settings, ribbonControl, EnumDocumentType.Receive, EnumDocumentTypeSelector.RECEIVE)
        {
        }

        /// <summary>
        /// The same screen for another kind of receipt (ReceiveFromProduction): its new documents get
        /// listDocType and its document list is asked for with documentTypeSelector.
        /// </summary>
        protected Receive(WmsSettings settings, RibbonControl ribbonControl, EnumDocumentType listDocType, int documentTypeSelector)
        {
            // Fields are set before anything else because ls must exist before LoadStatusValues
            // and LocaliseFormControls run, and _settings must exist before the ApiService clients
            // are built.
            _listDocType = listDocType;
            _documentTypeSelector = documentTypeSelector;
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new WMS.Manager.Common.Settings.LocalisedString(_settings.CInfo);
            InitializeComponent();

            // Each grid is forced to initialise and then bound to an empty list of its row type,
            // so it shows no rows until a document is loaded.
            gcPosition.ForceInitialize();
            gcPosition.DataSource = new List<DocumentPosition>();

            gcPositionDocumentLink.ForceInitialize();
            gcPositionDocumentLink.DataSource = new List<PositionDocumentLink>();

            gcDeliveryCarrierServices.ForceInitialize();
            gcDeliveryCarrierServices.DataSource = new List<AdditionalServices>();

            gcProofOfDelivery.ForceInitialize();
            gcProofOfDelivery.DataSource = new List<ResponseProofOfDelivery>();


            // Product columns are added to the position view before its layout is initialised;
            // each layout file name is the grid's name plus ".xml", e.g. gcPosition gives
            // gcPosition.xml under form name "Receive".
            new GridLocalisation().AddPositionProductColumns(gvPosition);
            new GridLocalisation().InitGrid(gcPosition, FormName, this.gcPosition.Name + ".xml");
            new GridLocalisation().InitGrid(gcPositionDocumentLink, FormName, this.gcPositionDocumentLink.Name + ".xml");
            new GridLocalisation().InitGrid(gcDeliveryCarrierServices, FormName, this.gcDeliveryCarrierServices.Name + ".xml");
            new GridLocalisation().InitGrid(gcProofOfDelivery, FormName, this.gcProofOfDelivery.Name + ".xml");

            // Runs after the grids are initialised, since it looks up columns of
            // gvPositionDocumentLink by name.
            this.SetEditColumns();

            // All clients share _settings and differ only in service path; in the code here
            // apiService serves document heads, template types and report menus.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceWarehouse = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            apiServiceAndroidIssuePicking = new ApiService(_settings, "/AndroidIssuePickingApi.svc/");

            // Status values are loaded before the form is localised, and the status lookup starts
            // on the active state.
            this.LoadStatusValues();
            this.LocaliseFormControls();
        }

        const string FormName = "Receive";
        /// <summary>
        /// Head currently shown; it is replaced only when a fetched head deserialises to a non-null
        /// object.
        /// </summary>
        DocumentHead _documentHead = null;
        /// <summary>
        /// -1 means no preset setting; showSpecificHeadId stores a positive id here, and the
        /// settings lookup selects it when it is filled.
        /// </summary>
        int _currDocumentErpSetting = -1;
        /// <summary>
        /// Stays null unless showSpecificHeadId is given two positive ids.
        /// </summary>
        int? _currHeadId = null;
        ApiService apiService = null;
        ApiService apiServiceDocumentSetting = null;
        ApiService apiServiceMasterData = null;
        ApiService apiServiceWarehouse = null;
        ApiService apiServiceAndroidIssuePicking = null;
        WmsSettings _settings = null;
        RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Null until getPrinterTemplateType succeeds; while it is null, loadNewReportMenu builds
        /// no menu.
        /// </summary>
        List<PrintTemplateTypes> _templateTypes;

        List<String> hiddenColumns = new List<string>();
        List<String> level1hiddenColumns = new List<string>();

        Dictionary<String, String> columnCaptions = new Dictionary<string, string>();
        Dictionary<String, String> level1ColumnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Column name held as a constant.
        /// </summary>
        private const string _idtDocumentPositionDetail = "idt_document_position_detail";

        LocalisedString ls = null;

        /// <summary>
        /// Defaults that the constructor overwrites with the values passed to it.
        /// </summary>
        private EnumDocumentType _listDocType = EnumDocumentType.Receive;
        private int _documentTypeSelector = EnumDocumentTypeSelector.RECEIVE;
        bool changesSaved = true;
        DocumentPosition _selectedDocumentPosition = null;

        /// <summary>
        /// Starts empty; the proof-of-delivery print submenu is enabled only when this list has
        /// entries at the time the menu is built.
        /// </summary>
        List<ResponseProofOfDelivery> _proofOfDeliveryList = new List<ResponseProofOfDelivery>();

        private System.ComponentModel.IContainer components = null;
        private ImageCollection navbarImageCollection;
        private ImageCollection navbarImageCollectionLarge;
        private PanelControl panelControl1;
        private SimpleButton btnFirstHead;
        private SimpleButton btnPreviousHead;
        private SimpleButton btnNextHead;
        private SimpleButton btnLastHead;
        private LayoutControl layoutControl2;
        private TextEdit tePayerPost;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private TextEdit tePayerCode;
        private LayoutControlItem layoutControlItem4;
        private TextEdit tePayerName;
        private LayoutControlItem layoutControlItem5;
        private TextEdit tePayerAddress;
        private LayoutControlItem layoutControlItem7;
        private TextEdit tePayerCity;
        private LayoutControlItem layoutControlItem6;
        private TextEdit tePayerTax;
        private LayoutControlItem layoutControlItem8;
        private TextEdit tePayerPhone;
        private TextEdit textEdit4;
        private LayoutControl layoutControl3;
        private TextEdit teReceiverEmail;
        private TextEdit teReceiverPost;
        private TextEdit teReceiverCode;
        private TextEdit teReceiverName;
        private TextEdit teReceiverAddress;
        private TextEdit teReceiverCity;
        private TextEdit teReceiverTax;
        private TextEdit teReceiverPhone;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private TextEdit tePayerEmail;
        private LayoutControlItem layoutControlItem17;
        private XtraTabControl tcDocument;
        private XtraTabPage tpPosition;
        private GridControl gcPosition;
        private GridView gvPosition;
        private LayoutControl lcNote;
        private MemoEdit meNote;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem lciNote;
        private ButtonEdit teDocumentHead;
        private GridView gvDetails;
        private GroupControl grpPnlWarehouse;
        private LayoutControl layoutControl5;
        private TextEdit teReceiveWarehouseName;
        private TextEdit teReceiveWarehouseCode;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlItem layoutControlItem25;
        private LayoutControlItem layoutControlItem26;
        private LookUpEdit lueDocumentErpSetting;
        private SplitContainerControl splitContainerControl1;
        private SimpleButton btnReversal;
        private GroupControl gcToolbar;
        private SimpleButton btnEditNote;
        private XtraTabPage tpPositionDocumentLink;
        private GridControl gcPositionDocumentLink;
        private GridView gvPositionDocumentLink;
        private MemoEdit meCourierPackageNumber;
        private SimpleButton btnNewDocument;
        private XtraTabPage tpDeliveryCarrierServices;
        private GridControl gcDeliveryCarrierServices;
        private GridView gvDeliveryCarrierServices;
        private SimpleButton btnSave;
        private LookUpEdit lueStatus;
        private XtraTabControl xtcPayerAndReceiver;
        private XtraTabPage xtpReceiver;
        private XtraTabPage xtpPayer;
        private LayoutControl lcPaymentAndDelivery;
        private TextEdit teCustomField2;
        private TextEdit teCustomField1;
        private LayoutControlGroup Root;
        private EmptySpaceItem emptySpaceItem5;
        private XtraTabControl xtcInfo;
        private XtraTabPage xtpBasicInfo;
        private LayoutControl lcBasicInfo;
        private LayoutControlGroup layoutControlGroup6;
        private DateEdit dtCustomFieldDate1;
        private DateEdit dtCustomFieldDate2;
        private TextEdit teNumberOfPackages;
        private TextEdit teDeliveryMethod;
        private TextEdit tePaymentMethod;
        private LayoutControlItem lciPaymentMethod;
        private LayoutControlItem lciDeliveryMethod;
        private LayoutControlItem lciNumberOfPackages;
        private DateEdit dtMarkedExport;
        private TextEdit teMarkedExportBy;
        private DateEdit dtClosed;
        private TextEdit teClosedBy;
        private TextEdit teCreatedBy;
        private LayoutControlItem lciCreatedBy;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem lciClosedBy;
        private LayoutControlItem lciClosedDt;
        private LayoutControlItem lciMarkedExportBy;
        private LayoutControlItem lciMarkedExportDt;
        private PanelControl panelControl2;
        private PanelControl panelControl3;
        private PanelControl panelControl4;
        private XtraTabPage xtpWarehouse;
        private PanelControl pnlWarehouses;
        private XtraTabPage xtpPaymentAndDelivery;
        private PanelControl pnlPaymentAndDelivery;
        private XtraTabPage xtpNote;
        private PanelControl pnlNote;
        private LayoutControlItem layoutControlItem27;
        private MemoEdit meExportNote;
        private LayoutControlItem lciExportNote;
        private PanelControl pnlBasicInfo;
        private DateEdit dtCreationDate;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem lciStatus;
        private LayoutControlItem lciDocumentErpSetting;
        private LayoutControlItem lciCustomField1;
        private LayoutControlItem lciCustomField2;
        private LayoutControlItem layoutControlItem20;
        private LayoutControlItem layoutControlItem23;
        private TextEdit teErpNumber;
        private LayoutControlItem lciErpNumber;
        private MemoEdit meDeliveryCarrierErrors;
        private LayoutControlItem lciDeliveryCarrierErrors;
        private XtraTabPage xtpProofOfDelivery;
        private GridControl gcProofOfDelivery;
        private GridView gvProofOfDelivery;
        private SimpleButton btnRefresh;
        private DropDownButton btnPrintLabel;
        private MemoEdit meInternalNote;
        private LayoutControlItem lciInternalNote;

        /// <summary>
        /// Neither call is awaited, so both requests run at the same time on the UI thread, and
        /// each one resets the cursor itself.
        /// </summary>
        private void Receive_Load(object sender, EventArgs e)
        {
            getReceiveDocumentErpSettingsAsync();

            getPrinterTemplateType();
        }

        /// <summary>
        /// Locks every listed column of the link grid against editing; each name must match a
        /// column in gvPositionDocumentLink.
        /// </summary>
        private void SetEditColumns()
        {
            gvPositionDocumentLink.Columns["document_position_detail_id"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["document_position_id"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["picking_head_id"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["id_document_erp_setting"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["product_code"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["product_name"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["expected_amount"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["amount"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["wms_head_link"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["erp_head_link"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["serial"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["serial_lot"].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns["serial_due_date"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Keys are the status constants and values are localised labels, so the lookup stores the
        /// int while showing text.
        /// </summary>
        private void LoadStatusValues()
        {
            Dictionary<int, string> dictStatus = new Dictionary<int, string>();
            dictStatus.Add(EnumStatus.ACTIVE_DOCUMENT, ls.GetString("Status_ACTIVE_DOCUMENT"));
            dictStatus.Add(EnumStatus.REJECTED_DOCUMENT, ls.GetString("Status_Cargo_REJECTED_DOCUMENT"));
            dictStatus.Add(EnumStatus.CLOSED_DOCUMENT, ls.GetString("Status_Cargo_CLOSED_DOCUMENT"));

            lueStatus.Properties.DataSource = dictStatus;

            lueStatus.Properties.PopulateColumns();
            lueStatus.Properties.ForceInitialize();

            lueStatus.EditValue = EnumStatus.ACTIVE_DOCUMENT;
        }

        /// <summary>
        /// Only stores the ids and does not load anything; both must be positive or the call is
        /// ignored, e.g. (0, 15) leaves the preset at -1. The stored setting id only takes effect
        /// if this is called before the settings lookup is filled on load.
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
        /// async void with its own catch, so callers cannot await it and every error ends as a
        /// message box with the cursor reset.
        /// </summary>
        private async void getDocumentHeadAsync(int head_id)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("document/id/" + head_id.ToString());

                if (response.IsSuccessStatusCode)
                {
                    // The body is read by blocking on Result after the response has already
                    // arrived.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var _documentObj = JsonConvert.DeserializeObject<DocumentHead>(responseData);

                    // When the body deserialises to null, the previous head is kept and shown
                    // again by FillControlsWithDocumentData.
                    if (_documentObj != null)
                    {
                        _documentHead = JsonConvert.DeserializeObject<DocumentHead>(responseData);
                    }

                    if (_documentHead != null)
                    {
                        // A head without a payer takes the receiver as payer, so the payer tab
                        // shows the receiver's data instead of blanks.
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;

                        // Proofs of delivery are awaited before the controls are filled, so the
                        // filled form and _proofOfDeliveryList belong to the same head.
                        await getProofOfDelivery(_documentHead.document_head_id);
                    }

                    FillControlsWithDocumentData();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // A non-success status shows only the error code taken from the response.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentHeadAsync"));
            }
        }

        /// <summary>
        /// Fills the document-setting lookup for this screen's type selector; it uses its own
        /// client on the document-setting path.
        /// </summary>
        private async void getReceiveDocumentErpSettingsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                ApiService apiServiceSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
                // The request asks only for this screen's document types and passes
                // showOnlyPickingOrders as the literal string "True".
                HttpResponseMessage responseSetting = await apiServiceSetting.Client.GetAsync(
                    String.Format(@"documents/list/search?documentTypeSelector={0}&showOnlyPickingOrders={1}", _documentTypeSelector, "True"));

                if (responseSetting.IsSuccessStatusCode)
                {
                    string responseData = responseSetting.Content.ReadAsStringAsync().Result;

                    // Each Document row shows its title and stores its erp_setting_id as the
                    // lookup value.
                    List<Document> receiveDocuments = JsonConvert.DeserializeObject<List<Document>>(responseData);

                    if (receiveDocuments != null)
                    {
                        lueDocumentErpSetting.Properties.DataSource = receiveDocuments;

                        lueDocumentErpSetting.Properties.DisplayMember = "title";
                        lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";

                        lueDocumentErpSetting.Properties.Columns.Add(
                            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE"))
                            );

                        lueDocumentErpSetting.Properties.Columns.Add(
                            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("title", ls.GetString("Documents_TITLE"))
                            );


                        // With at least one entry, the preset from showSpecificHeadId wins;
                        // otherwise the first entry is used, e.g. ids 4 and 7 with preset -1
                        // select 4. An empty list leaves nothing selected.
                        if (receiveDocuments.Count > 0)
                        {
                            if (this._currDocumentErpSetting != -1)
                            {
                                lueDocumentErpSetting.EditValue = this._currDocumentErpSetting;
                            }
                            else
                            {
                                lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id;
                            }
                        }
                    }
                    else
                    {
                        // A null body clears the lookup's data source.
                        lueDocumentErpSetting.Properties.DataSource = null;
                    }

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // On an HTTP error the form is closed, and then the error code is shown.
                    this.Cursor = Cursors.Default;

                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(responseSetting);
                    this.Close();
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getReceiveDocumentErpSettingsAsync"));
            }
        }

        /// <summary>
        /// Returns true only when the types were read and the print menu was rebuilt; on an HTTP
        /// error or exception it shows a message and returns false.
        /// </summary>
        public async Task<bool> getPrinterTemplateType()
        {
            this.Cursor = Cursors.AppStarting;

            try
            {
                HttpResponseMessage response = await apiService.Client.GetAsync("report-editor/print-template-types/get");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    if (_templateTypes == null)
                        _templateTypes = new List<PrintTemplateTypes>();
                    // The deserialised list replaces whatever _templateTypes held, and the menu is
                    // rebuilt from it.
                    _templateTypes = JsonConvert.DeserializeObject<List<PrintTemplateTypes>>(responseData);
                    await loadNewReportMenu();
                    this.Cursor = Cursors.Default;
                    return true;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPrinterTemplateTypes"));
            }

            return false;
        }

        /// <summary>
        /// Builds the print drop-down with one submenu per template type, and only DOCUMENT and POD
        /// types are kept. Each template becomes an item whose Tag holds the current head and that
        /// template.
        /// </summary>
        public async Task<bool> loadNewReportMenu()
        {
            if (_templateTypes != null)
            {
                DevExpress.Utils.Menu.DXPopupMenu popUp = new DXPopupMenu();
                foreach (var printTemplateType in _templateTypes)
                {
                    String templateName = "";
                    bool documentHasPod = false;
                    if (printTemplateType.id == (int)EnumTemplateTypes.DOCUMENT)
                    {
                        templateName = ls.GetString("TemplateType_DOCUMENT");

                    }
                    else if (printTemplateType.id == (int)EnumTemplateTypes.POD)
                    {
                        templateName = ls.GetString("TemplateType_PROOF_OF_DELIVERY");
                        // A POD submenu counts as usable only when at least one proof of delivery
                        // is loaded.
                        if (_proofOfDeliveryList != null && _proofOfDeliveryList.Count > 0)
                        {
                            documentHasPod = true;
                        }
                    }
                    else
                    {
                        continue;
                    }
                    DevExpress.Utils.Menu.DXSubMenuItem item = new DevExpress.Utils.Menu.DXSubMenuItem(templateName);
                    foreach (var item1 in printTemplateType.template_list)
                    {
                        // The built-in default template gets the localised document caption
                        // instead of its stored name.
                        if (item1.id == (int)EnumTemplateTypes.DEFAULT)
                        {
                            item1.name = ls.GetString("TemplateType_DOCUMENT");
                        }

                        bool isDefault = false;
                        if (item1.is_default)
                        {
                            // The template objects live in _templateTypes and are changed in
                            // place, so the Contains check keeps the default suffix from being
                            // appended again each time the menu is rebuilt.
                            if (!item1.name.Contains(ls.GetString("ReportEditor_DEFAULT")))
                            {
                                item1.name += " " + ls.GetString("ReportEditor_DEFAULT");
                            }
                            isDefault = true;
                        }

                        // The head is captured when the menu is built, so a click prints the head
                        // that was current then; the menu has to be rebuilt after _documentHead
                        // changes.
                        PdfData data = new PdfData()
                        {
                            Document_head = _documentHead,
                            Print_template = item1
                        };

                        DevExpress.Utils.Menu.DXMenuItem item2 = new DevExpress.Utils.Menu.DXMenuItem(item1.name);
                        item2.Tag = data;
                        item2.Click += DxMenuItem_Click;

                        if (isDefault)
                        {
                            // The default template is marked with a bold copy of a label's default
                            // font.
                            item2.Appearance.Font = new System.Drawing.Font(new DevExpress.XtraEditors.LabelControl().Font, System.Drawing.FontStyle.Bold);
                        }

                        item.Items.Add(item2);
                    }

                    // The POD submenu still lists its templates but is disabled when there are no
                    // proofs of delivery.
                    if (printTemplateType.id == (int)EnumTemplateTypes.POD)
                    {
                        if (!documentHasPod)
                        {
                            item.Enabled = false;
                        }
                    }

                    popUp.Items.Add(item);
                }

                // The button caption becomes the first kept submenu's caption, e.g. the document
                // caption when DOCUMENT is listed first.
                btnPrintLabel.DropDownControl = popUp;
                btnPrintLabel.Text = popUp.Items[0].Caption;
            }
            return true;
        }

        /// <summary>
        /// Handles clicks on the print items; the item's Tag is the PdfData set in
        /// loadNewReportMenu.
        /// </summary>
        private async void DxMenuItem_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            this.Cursor = Cursors.AppStarting;
            PdfData pdfData = (PdfData)item.Tag;

            // The document head id, the template id and the template type id are sent together to
            // generate the report. The result is empty when nothing can be shown.
            Byte[] result = await getGeneratedReport(pdfData.Document_head.document_head_id, pdfData.Print_template.id, pdfData.Print_template.print_template_type_id);
            this.Cursor = Cursors.Default;

            // Only a non-empty result is loaded from memory into a printing system and shown in a
            // modal preview. A null or empty result closes nothing and shows nothing.
            if (result != null && result.Length > 0)
            {
                MemoryStream stream = new MemoryStream(result);
                DevExpress.XtraPrinting.PrintingSystemBase ps = new DevExpress.XtraPrinting.PrintingSystemBase();
                ps.LoadDocument(stream);
                PrintPreviewFormEx preview = new PrintPreviewFormEx();
                preview.PrintingSystem = ps;
                preview.ShowDialog();
            }

            // The cursor is reset again after the preview dialog closes.
            this.Cursor = Cursors.Default;
        }
    }
}
