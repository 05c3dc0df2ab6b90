/*
 * Shows warehouse-move documents in a DevExpress form, reading each document and its related data
 * from REST services through ApiService clients. When the form loads, it fetches the list of ERP
 * document settings for the warehouse-move type, binds them to a lookup, and preselects either the
 * first entry or a setting given earlier through showSpecificHeadId. A document head is loaded in
 * one of three ways: by id, by ERP setting, or by asking the server for a neighbouring head id.
 * Before the controls are filled, every head load also awaits the proof-of-delivery list. The
 * loaders share _documentHead, _currDocumentErpSetting and the cursor state, and each catches its
 * own exceptions and shows them in a message box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class WarehouseMove : XtraForm
    {
        /// <summary>
        /// Key under which GridLocalisation stores and restores the grid layouts, together with a
        /// per-grid ".xml" file name built from each grid's Name.
        /// </summary>
        private const string FormName = "WarehouseMove";
        private DevExpress.Utils.ImageCollection navbarImageCollection;
        private DevExpress.Utils.ImageCollection navbarImageCollectionLarge;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnFirstHead;
        private DevExpress.XtraEditors.SimpleButton btnPreviousHead;
        private DevExpress.XtraEditors.SimpleButton btnNextHead;
        private DevExpress.XtraEditors.SimpleButton btnLastHead;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.LookUpEdit lueDocumentErpSetting;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btnReversal;
        /// <summary>
        /// The document head currently shown. The head loaders replace it, and the controls are
        /// filled from it.
        /// </summary>
        private DocumentHead _documentHead;
        /// <summary>
        /// -1 means no ERP setting was requested, so the settings loader picks the first entry of
        /// the list. Any other value is preselected, and it is also the setting id sent in the
        /// by-type and selector requests.
        /// </summary>
        private int _currDocumentErpSetting = -1;
        /// <summary>
        /// Set by showSpecificHeadId together with the ERP setting. It stays null until a positive
        /// head id is passed there.
        /// </summary>
        private int? _currHeadId = null;
        private DevExpress.XtraEditors.GroupControl gcToolbar;
        private DevExpress.XtraEditors.SimpleButton btnEditNote;
        private const string _idtDocumentPositionDetail = "idt_document_position_detail";
        DevExpress.XtraTab.XtraTabPage tpPositionDocumentLink;
        private DevExpress.XtraGrid.GridControl gcPositionDocumentLink;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPositionDocumentLink;
        private DevExpress.XtraEditors.MemoEdit meCourierPackageNumber;
        private DevExpress.XtraEditors.SimpleButton btnNewDocument;
        DevExpress.XtraTab.XtraTabPage tpDeliveryCarrierServices;
        private DevExpress.XtraGrid.GridControl gcDeliveryCarrierServices;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeliveryCarrierServices;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LookUpEdit lueStatus;
        private WMS.Manager.Common.Settings.WmsSettings _settings = null;
        private DevExpress.XtraTab.XtraTabControl xtcPayerAndReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpPayer;
        private DevExpress.XtraLayout.LayoutControl lcPaymentAndDelivery;
        private TextEdit teCustomField2;
        private TextEdit teCustomField1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraTab.XtraTabControl xtcInfo;
        private DevExpress.XtraTab.XtraTabPage xtpBasicInfo;
        private DevExpress.XtraLayout.LayoutControl lcBasicInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.DateEdit dtCustomFieldDate1;
        private DevExpress.XtraEditors.DateEdit dtCustomFieldDate2;
        private TextEdit teNumberOfPackages;
        private TextEdit teDeliveryMethod;
        private TextEdit tePaymentMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciNumberOfPackages;
        private DevExpress.XtraEditors.DateEdit dtMarkedExport;
        private TextEdit teMarkedExportBy;
        private DevExpress.XtraEditors.DateEdit dtClosed;
        private TextEdit teClosedBy;
        private TextEdit teCreatedBy;
        private DevExpress.XtraLayout.LayoutControlItem lciCreatedBy;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem lciClosedBy;
        private DevExpress.XtraLayout.LayoutControlItem lciClosedDt;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkedExportBy;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkedExportDt;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;

        DevExpress.XtraTab.XtraTabPage xtpWarehouse;
        private DevExpress.XtraEditors.PanelControl pnlWarehouses;


        DevExpress.XtraTab.XtraTabPage xtpPaymentAndDelivery;
        private DevExpress.XtraEditors.PanelControl pnlPaymentAndDelivery;

        DevExpress.XtraTab.XtraTabPage xtpNote;
        private DevExpress.XtraEditors.PanelControl pnlNote;
        private DevExpress.XtraLayout.LayoutControlItem lciCourierPackageNumber;
        private DevExpress.XtraEditors.MemoEdit meExportNote;
        private DevExpress.XtraLayout.LayoutControlItem lciExportNote;
        private DevExpress.XtraEditors.PanelControl pnlBasicInfo;
        private DevExpress.XtraEditors.DateEdit dtCreationDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem lciStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciDocumentErpSetting;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomField1;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomField2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;


        /// <summary>
        /// Client for the "/ManagerApi.svc/" service. The document, selector, proof-of-delivery and
        /// reversal requests in this file all go through it.
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceDocumentSetting = null;
        private ApiService apiServiceMasterData = null;
        DevExpress.XtraEditors.GroupControl grpPnlWarehousePicking;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit tePickingWarehouseName;
        private DevExpress.XtraEditors.TextEdit tePickingWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciPickingWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlItem lciPickingWarehouseName;
        private TextEdit teErpNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciErpNumber;
        private DevExpress.XtraEditors.MemoEdit meDeliveryCarrierErrors;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryCarrierErrors;

        private ApiService apiServiceWarehouse = null;
        DevExpress.XtraEditors.GroupControl grpPnlWarehouse;

        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.TextEdit teReceiveWarehouseName;
        private DevExpress.XtraEditors.TextEdit teReceiveWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraTab.XtraTabPage xtpProofOfDelivery;
        private DevExpress.XtraGrid.GridControl gcProofOfDelivery;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProofOfDelivery;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.DropDownButton btnPrintLabel;

        /// <summary>
        /// Column names to hide and caption overrides. They are passed to RenameAndHideColumns when
        /// the proof-of-delivery grid is rebound.
        /// </summary>
        private List<String> hiddenColumns = new List<String>();
        private List<String> level1hiddenColumns = new List<String>();
        private Dictionary<String, String> columnCaptions = new Dictionary<String, String>();
        private Dictionary<String, String> level1ColumnCaptions = new Dictionary<String, String>();

        private LocalisedString ls = null;
        /// <summary>
        /// Starts true: a freshly opened form counts as having nothing unsaved.
        /// </summary>
        private bool changesSaved = true;

        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;

        // Tárolja, hogy a felület melyik dokumentumtípussal lett meghívva!
        private EnumDocumentType _listDocType = EnumDocumentType.WarehouseMove;
        /// <summary>
        /// Domain position type named in full, so it is not confused with other DocumentPosition
        /// types in the imported namespaces.
        /// </summary>
        private WMS.Domain.Manager.Internal.DocumentPosition _selectedDocumentPosition = null;
        private DevExpress.XtraLayout.LayoutControlItem lciNote;
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraEditors.MemoEdit meInternalNote;
        private DevExpress.XtraLayout.LayoutControlItem lciInternalNote;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit tePayerPost;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit tePayerCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit tePayerName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit tePayerAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit tePayerCity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit tePayerTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit tePayerPhone;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TextEdit teReceiverEmail;
        private DevExpress.XtraEditors.TextEdit teReceiverPost;
        private DevExpress.XtraEditors.TextEdit teReceiverCode;
        private DevExpress.XtraEditors.TextEdit teReceiverName;
        private DevExpress.XtraEditors.TextEdit teReceiverAddress;
        private DevExpress.XtraEditors.TextEdit teReceiverCity;
        private DevExpress.XtraEditors.TextEdit teReceiverTax;
        private DevExpress.XtraEditors.TextEdit teReceiverPhone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit tePayerEmail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraTab.XtraTabControl tcDocument;
        private DevExpress.XtraTab.XtraTabPage tpPosition;
        private DevExpress.XtraGrid.GridControl gcPosition;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPosition;
        private DevExpress.XtraLayout.LayoutControl lcNote;
        private DevExpress.XtraEditors.ButtonEdit teDocumentHead;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Last proof-of-delivery list received. getProofOfDelivery replaces it with an empty list,
        /// not null, when the server sends none.
        /// </summary>
        System.Collections.Generic.List<WMS.Domain.Manager.Response.ResponseProofOfDelivery> _proofOfDeliveryList = new System.Collections.Generic.List<WMS.Domain.Manager.Response.ResponseProofOfDelivery>();

        private System.Collections.Generic.List<WMS.Domain.Manager.Internal.PrintTemplateTypes> _templateTypes = null;
        /// <summary>
        /// The settings supply the culture for LocalisedString and the connection data for every
        /// ApiService. The ribbon is only stored here.
        /// </summary>
        public WarehouseMove(WMS.Manager.Common.Settings.WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new WMS.Manager.Common.Settings.LocalisedString(_settings.CInfo);

            // Runs before any control field is used, because all the grid, lookup and editor
            // fields below are touched right after it.
            InitializeComponent();

            // Each grid is forced to initialise and bound to an empty list of its row type. This
            // gives it typed columns before InitGrid and SetEditColumns look columns up by name.
            // Without this, a lookup such as Columns["product_code"] would find nothing to set
            // options on.
            this.gcPosition.ForceInitialize();
            System.Collections.Generic.List<WMS.Domain.Manager.Internal.DocumentPosition> documentPositions = new System.Collections.Generic.List<WMS.Domain.Manager.Internal.DocumentPosition>();
            this.gcPosition.DataSource = documentPositions;

            this.gcPositionDocumentLink.ForceInitialize();
            System.Collections.Generic.List<WMS.Domain.Manager.Internal.PositionDocumentLink> positionDocumentLinks = new System.Collections.Generic.List<WMS.Domain.Manager.Internal.PositionDocumentLink>();
            this.gcPositionDocumentLink.DataSource = positionDocumentLinks;

            this.gcDeliveryCarrierServices.ForceInitialize();
            System.Collections.Generic.List<WMS.Domain.Manager.Internal.AdditionalServices> deliveryCarrierServices = new List<AdditionalServices>();
            this.gcDeliveryCarrierServices.DataSource = deliveryCarrierServices;

            this.gcProofOfDelivery.ForceInitialize();
            System.Collections.Generic.List<WMS.Domain.Manager.Response.ResponseProofOfDelivery> proofOfDeliveryList = new System.Collections.Generic.List<WMS.Domain.Manager.Response.ResponseProofOfDelivery>();
            this.gcProofOfDelivery.DataSource = proofOfDeliveryList;

            // Product columns are added to the position view before its saved layout is applied,
            // so the layout can include them.
            GridLocalisation gl = new GridLocalisation();
            gl.AddPositionProductColumns(gvPosition);
            // Each grid gets a layout file named after itself, for example the position grid uses
            // gcPosition.Name + ".xml" under the FormName key.
            gl.InitGrid(gcPosition, FormName, this.gcPosition.Name + ".xml");
            gl.InitGrid(gcPositionDocumentLink, FormName, this.gcPositionDocumentLink.Name + ".xml");
            gl.InitGrid(gcDeliveryCarrierServices, FormName, this.gcDeliveryCarrierServices.Name + ".xml");
            gl.InitGrid(gcProofOfDelivery, FormName, this.gcProofOfDelivery.Name + ".xml");

            // Must follow the binding above, because it indexes the document-link columns by name.
            SetEditColumns();

            // One client per service path. They share the same settings and differ only in the
            // path suffix.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceWarehouse = new ApiService(_settings, "/ManagerWarehouseApi.svc/");

            // Localised texts come from ls, which was created at the top of the constructor, so
            // these two calls must stay after it.
            LoadStatusValues();
            LocaliseFormControls();
        }


        /// <summary>
        /// Starts the ERP-setting list request without awaiting it. Any document shown later
        /// depends on the setting that this request selects.
        /// </summary>
        private void StockTransfer_Load(object sender, EventArgs e)
        {
            getWarehouseMoveDocumentErpSettingsAsync();
        }

        /// <summary>
        /// Makes every listed document-link column read-only. A name missing from the bound row
        /// type would break this lookup.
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
        /// Builds a status lookup from a status-code → localised-text dictionary. Only the active,
        /// rejected and closed states can be chosen, and active is the default.
        /// </summary>
        private void LoadStatusValues()
        {
            Dictionary<int, string> dataSource = new Dictionary<int, string>();
            dataSource.Add(EnumStatus.ACTIVE_DOCUMENT, ls.GetString("Status_ACTIVE_DOCUMENT"));
            dataSource.Add(EnumStatus.REJECTED_DOCUMENT, ls.GetString("Status_Cargo_REJECTED_DOCUMENT"));
            dataSource.Add(EnumStatus.CLOSED_DOCUMENT, ls.GetString("Status_Cargo_CLOSED_DOCUMENT"));
            this.lueStatus.Properties.DataSource = dataSource;
            // PopulateColumns builds the lookup's dropdown columns from the dictionary's entries,
            // so the key and value of each pair become the columns.
            this.lueStatus.Properties.PopulateColumns();
            this.lueStatus.Properties.ForceInitialize();
            this.lueStatus.EditValue = EnumStatus.ACTIVE_DOCUMENT;
        }

        /// <summary>
        /// Records which ERP setting and head to show. It is meant to be called before the form
        /// loads, so the settings loader can preselect documentErpSettingId.
        /// </summary>
        public void showSpecificHeadId(int documentErpSettingId, int headId)
        {
            // Both ids must be positive. If either is zero or negative, the earlier values (by
            // default -1 and null) stay unchanged.
            if (documentErpSettingId > 0 && headId > 0)
            {
                _currDocumentErpSetting = documentErpSettingId;
                _currHeadId = headId;
            }
        }

        /// <summary>
        /// Loads one head by its id, fills in a missing payer, awaits its proof-of-delivery list,
        /// then fills the form. Callers do not await this async void method, so its work finishes
        /// after they return.
        /// </summary>
        private async void getDocumentHeadAsync(int head_id)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // Request path example: head id 42 gives "document/id/42".
                var request = string.Format("document/id/{0}", head_id);
                HttpResponseMessage response = await apiService.Client.GetAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is parsed once to test for null and a second time to store the
                    // result. If the body parses to null, _documentHead keeps the previous head,
                    // and that head is shown again.
                    var ust = JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.DocumentHead>(responseData);
                    if (ust != null)
                    {
                        _documentHead = JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.DocumentHead>(responseData);
                    }
                    //Ha a javaslat miatt nem módosítjuk az adatbázist, de kell az ablakban,
                    //hogy a 23-as bejövővel létrehozott bejövő bizonylaton lévő beszállító
                    //már megjelenjen az ablakban
                    if (_documentHead != null)
                    {
                        // The null-coalescing operator only acts when the payer is null. An
                        // existing payer is never overwritten by the receiver.
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;

                        // Awaited so that the proof-of-delivery grid is rebound before the other
                        // controls are filled. Its boolean result is not acted on here.
                        bool success = await getProofOfDelivery(_documentHead.document_head_id);
                    }
                    // Runs even when _documentHead is null, so the fill step is reached with
                    // whatever head state is present.
                    FillControlsWithDocumentData();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // A non-success response is turned into an error detail, and only its eCode is
                    // shown.
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                DevExpress.XtraEditors.XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getDocumentHeadAsync"));
            }
        }

        /// <summary>
        /// Fetches the ERP document settings for the warehouse-move type, binds them to the
        /// settings lookup, and selects one. Setting that selection is what leads to a document
        /// being shown.
        /// </summary>
        private async void getWarehouseMoveDocumentErpSettingsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // A local client for the document-setting service. It hides the class-level
                // apiService field only inside this method.
                ApiService apiService = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");

                // The enum's integer value is sent as the type filter.
                int documentTypeSelector = Convert.ToInt32(EnumDocumentType.WarehouseMove);
                // Convert.ToString(true) gives "True", so the query carries
                // showOnlyPickingOrders=True.
                string showOnlyPickingOrdersSelector = Convert.ToString(true);
                // Example: if the enum value is N, the request becomes
                // "documents/list/search?documentTypeSelector=N&showOnlyPickingOrders=True".
                var request = String.Format("documents/list/search?documentTypeSelector={0}&showOnlyPickingOrders={1}", documentTypeSelector, showOnlyPickingOrdersSelector);
                HttpResponseMessage response = await apiService.Client.GetAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    var receiveDocuments = JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.Document>>(responseData);
                    if (receiveDocuments != null)
                    {
                        // The lookup shows "title" but yields "erp_setting_id" as its value. The
                        // two added columns are appended on every call, so this relies on running
                        // once per form, from the load handler.
                        this.lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        this.lueDocumentErpSetting.Properties.DisplayMember = "title"; //Ezt jelyenítjük meg a kombóban
                        this.lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id"; //Ezt küldjük vissza
                        this.lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        this.lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));

                        // An empty list is still bound, but no value is selected, so nothing
                        // selects a setting here.
                        if (receiveDocuments.Count > 0)
                        {
                            // With the default -1, the first returned setting is chosen. Otherwise
                            // the id stored by showSpecificHeadId is used, even if it is not in
                            // the returned list.
                            if (_currDocumentErpSetting == -1)
                            {
                                this.lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id;
                            }
                            else
                            {
                                this.lueDocumentErpSetting.EditValue = _currDocumentErpSetting;
                            }
                        }
                    }
                    else
                    {
                        // A null body clears the lookup's data source. Nothing is selected.
                        this.lueDocumentErpSetting.Properties.DataSource = null;
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Cursor = Cursors.Default;

                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    // On an HTTP error the form is closed before the error code is shown, so the
                    // message appears after the window is gone.
                    this.Close();

                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                DevExpress.XtraEditors.XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getWarehouseMoveDocumentErpSettingsAsync"));
            }
        }

        /// <summary>
        /// Loads the head for the current ERP setting, then follows the same payer,
        /// proof-of-delivery and fill steps as getDocumentHeadAsync.
        /// </summary>
        private async void getDocumentHeadByTypeAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // Example: setting 5 gives "document/type/5/1". The trailing value is always the
                // literal 1.
                var request = string.Format("document/type/{0}/{1}", _currDocumentErpSetting, 1);
                HttpResponseMessage response = await apiService.Client.GetAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // Unlike the by-id loader, the parsed result is stored directly, so a null
                    // body clears _documentHead.
                    _documentHead = JsonConvert.DeserializeObject<WMS.Domain.Manager.Internal.DocumentHead>(responseData);
                    //Ha a javaslat miatt nem módosítjuk az adatbázist, de kell az ablakban,
                    //hogy a 23-as bejövővel létrehozott bejövő bizonylaton lévő beszállító
                    //már megjelenjen az ablakban
                    if (_documentHead != null)
                    {
                        // Same payer fallback as in the by-id loader, applied only when a head was
                        // returned.
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;

                        bool success = await getProofOfDelivery(_documentHead.document_head_id);
                    }
                    // Runs even when _documentHead is null.
                    FillControlsWithDocumentData();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                DevExpress.XtraEditors.XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getDocumentHeadByTypeAsync"));
            }
        }

        /// <summary>
        /// Asks the server for the id of another head, relative to current_head_id within the
        /// current ERP setting, in the direction given by move. If one exists, it is loaded by id.
        /// </summary>
        private async void getDocumentHeadId(int current_head_id, DOCUMENT_SELECTOR move)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                string selector = "document/selector/{0}/{1}/{2}";
                // Example: head 42, setting 5 and a move whose integer value is M give
                // "document/selector/42/5/M".
                var request = String.Format(selector, current_head_id, _currDocumentErpSetting, Convert.ToInt32(move));

                HttpResponseMessage response = await apiService.Client.GetAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // The body must be a plain integer; anything else throws inside Convert and
                    // ends in the catch block. A value of -1 or below means there is no head to
                    // move to, and the current document stays on screen.
                    if (Convert.ToInt32(responseData) > -1)
                    {
                        // Not awaited, because getDocumentHeadAsync is async void. The load
                        // continues in the background.
                        getDocumentHeadAsync(Convert.ToInt32(responseData));
                    }

                    // This runs before the started load finishes. The load sets and resets the
                    // cursor itself.
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                DevExpress.XtraEditors.XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getDocumentHeadId"));
            }
        }

        /// <summary>
        /// Fetches the proof-of-delivery rows for a head and rebinds the grid. Returns true only
        /// when the request succeeds. On an HTTP error or an exception it shows a message and
        /// returns false, leaving the old list bound.
        /// </summary>
        private async Task<bool> getProofOfDelivery(int current_head_id)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                string selector = "proof-of-delivery/get/document-head/{0}";
                var request = String.Format(selector, current_head_id);

                HttpResponseMessage response = await apiService.Client.GetAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    var proofOfDeliveryList = JsonConvert.DeserializeObject<List<ResponseProofOfDelivery>>(responseData);
                    // A null body becomes an empty list, so the field and the grid never hold null
                    // after a successful call.
                    if (proofOfDeliveryList == null) proofOfDeliveryList = new List<ResponseProofOfDelivery>();
                    // The same list instance is stored in the field and bound to the grid.
                    _proofOfDeliveryList = proofOfDeliveryList;
                    this.gcProofOfDelivery.DataSource = proofOfDeliveryList;
                    this.gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
                    this.gvProofOfDelivery.ClearSelection();
                    // Binding a new list can regenerate the grid's columns, so captions and hidden
                    // columns are applied again after every rebind.
                    RenameAndHideColumns(this.gvProofOfDelivery, columnCaptions, hiddenColumns);
                    // The cursor returns to default here, while the calling head loader is still
                    // working toward filling the controls.
                    this.Cursor = Cursors.Default;
                    return true;
                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                DevExpress.XtraEditors.XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getProofOfDelivery"));
            }
            // Reached only after an error has been shown.
            return false;
        }

        /// <summary>
        /// Asks the server to create a reversal of documentHeadId for workerId. The response body
        /// is the new head's id, and that head is then loaded.
        /// </summary>
        private async void createReversalDocument(int workerId, int documentHeadId)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                string selector = "create_document_reversal/{0}/{1}";
                // Example: worker 7 and head 42 give "create_document_reversal/7/42". The request
                // is a GET.
                var request = String.Format(selector, workerId, documentHeadId);

                HttpResponseMessage response = await apiService.Client.GetAsync(request);

                if (response.IsSuccessStatusCode)
                {
                    // The body must be an integer id. Anything else throws in Convert below, after
                    // the success message has already been shown, and lands in the catch block.
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("DocumentReversal_success_message"));
                    // Not awaited. The success path does not reset the cursor itself;
                    // getDocumentHeadAsync does that when its load ends.
                    getDocumentHeadAsync(Convert.ToInt32(responseData));
                }
                else
                {
                    var exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(errorDetail.eCode);
                    // Only the error path resets the cursor here, because no follow-up load runs
                    // to do it.
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                var exceptionDeserializer = new ExceptionDeserializer(ls);
                DevExpress.XtraEditors.XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "createReversalDocument"));
            }
        }
    }
}
