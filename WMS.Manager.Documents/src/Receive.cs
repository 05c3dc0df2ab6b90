/*
 * A Windows form that shows one Receive-type warehouse document at a time, loaded over HTTP from a
 * manager API. The constructor prepares the grids, the status lookup and the API clients. On Load,
 * the list of Receive document settings fills a lookup, and the chosen setting id kept in
 * _currDocumentErpSetting scopes the later document, navigation and permission requests.
 * Navigation asks the server for a neighbouring head id and then loads that head. A loaded head is
 * stored in _documentHead, gets its payer defaulted to its receiver, starts a proof-of-delivery
 * load and is pushed into the controls. Every request sets a wait cursor and reports any caught
 * exception in a message box instead of rethrowing it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WMS.Domain;
using WMS.Domain.Enumerators;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager.Request;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraBars.Docking2010;
using WMS.Domain.Manager.Response;

namespace WMS.Manager.Documents {
    public partial class Receive : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Grid layouts are initialised under this form name.
        /// </summary>
        private const string FormName = "Receive";
        /// <summary>
        /// The document currently shown. FillControlsWithDocumentData reads it after each load, and
        /// it is replaced only by the load methods below.
        /// </summary>
        private DocumentHead _documentHead;
        /// <summary>
        /// Head id to open, set by showSpecificHeadId only when both of its arguments are positive;
        /// it is nullable so that "no head requested" differs from any real id.
        /// </summary>
        private int? _currHeadId;
        /// <summary>
        /// Selected document setting id; -1 means none has been chosen. showSpecificHeadId can
        /// preset it before Load, and isNewDocumentAllowed overwrites it from the lookup. It
        /// becomes a path segment in the type, selector and permission requests.
        /// </summary>
        private int _currDocumentErpSetting = -1;
        /// <summary>
        /// Client for the /ManagerApi.svc/ endpoint, used by every document, navigation,
        /// proof-of-delivery and reversal request.
        /// </summary>
        private ApiService apiService = null;
        /// <summary>
        /// Client for the /ManagerDocumentSettingApi.svc/ endpoint, created in the constructor.
        /// </summary>
        private ApiService apiServiceDocumentSetting = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Caption and hidden-column collections passed to RenameAndHideColumns when the
        /// proof-of-delivery grid is rebound. They start empty here.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        List<string> level1hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        const string _idtDocumentPositionDetail = "idt_document_position_detail";
        LocalisedString ls = null;
        EnumDocumentType _listDocType = EnumDocumentType.Delivery;
        bool changesSaved = true;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ImageCollection navbarImageCollection;
        private DevExpress.Utils.ImageCollection navbarImageCollectionLarge;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnFirstHead;
        private DevExpress.XtraEditors.SimpleButton btnPreviousHead;
        private DevExpress.XtraEditors.SimpleButton btnNextHead;
        private DevExpress.XtraEditors.SimpleButton btnLastHead;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.TextEdit tePayerPost;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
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
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.ButtonEdit teDocumentHead;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraEditors.GroupControl grpPnlWarehouse;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.TextEdit teReceiveWarehouseName;
        private DevExpress.XtraEditors.TextEdit teReceiveWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        /// <summary>
        /// Bound to the Receive document settings. Its erp_setting_id column is the value
        /// isNewDocumentAllowed copies into _currDocumentErpSetting.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueDocumentErpSetting;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btnReversal;
        private DevExpress.XtraEditors.GroupControl gcToolbar;
        private DevExpress.XtraEditors.SimpleButton btnEditNote;
        private DevExpress.XtraTab.XtraTabPage tpPositionDocumentLink;
        private DevExpress.XtraGrid.GridControl gcPositionDocumentLink;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPositionDocumentLink;
        private DevExpress.XtraEditors.MemoEdit meCourierPackageNumber;
        /// <summary>
        /// isNewDocumentAllowed shows or hides this button from the server's boolean answer for the
        /// selected setting and the current user.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnNewDocument;
        private DevExpress.XtraTab.XtraTabPage tpDeliveryCarrierServices;
        private DevExpress.XtraGrid.GridControl gcDeliveryCarrierServices;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeliveryCarrierServices;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Holds the three status codes supplied by LoadStatusValues and starts at 101.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueStatus;
        private DevExpress.XtraTab.XtraTabControl xtcPayerAndReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpPayer;
        private DevExpress.XtraLayout.LayoutControl lcPaymentAndDelivery;
        private DevExpress.XtraEditors.TextEdit teCustomField2;
        private DevExpress.XtraEditors.TextEdit teCustomField1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraTab.XtraTabControl xtcInfo;
        private DevExpress.XtraTab.XtraTabPage xtpBasicInfo;
        private DevExpress.XtraLayout.LayoutControl lcBasicInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.DateEdit dtCustomFieldDate1;
        private DevExpress.XtraEditors.DateEdit dtCustomFieldDate2;
        private DevExpress.XtraEditors.TextEdit teNumberOfPackages;
        private DevExpress.XtraEditors.TextEdit teDeliveryMethod;
        private DevExpress.XtraEditors.TextEdit tePaymentMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciNumberOfPackages;
        private DevExpress.XtraEditors.DateEdit dtMarkedExport;
        private DevExpress.XtraEditors.TextEdit teMarkedExportBy;
        private DevExpress.XtraEditors.DateEdit dtClosed;
        private DevExpress.XtraEditors.TextEdit teClosedBy;
        private DevExpress.XtraEditors.TextEdit teCreatedBy;
        private DevExpress.XtraLayout.LayoutControlItem lciCreatedBy;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem lciClosedBy;
        private DevExpress.XtraLayout.LayoutControlItem lciClosedDt;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkedExportBy;
        private DevExpress.XtraLayout.LayoutControlItem lciMarkedExportDt;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraTab.XtraTabPage xtpWarehouse;
        private DevExpress.XtraEditors.PanelControl pnlWarehouses;
        private DevExpress.XtraTab.XtraTabPage xtpPaymentAndDelivery;
        private DevExpress.XtraEditors.PanelControl pnlPaymentAndDelivery;
        private DevExpress.XtraTab.XtraTabPage xtpNote;
        private DevExpress.XtraEditors.PanelControl pnlNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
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
        private DevExpress.XtraEditors.TextEdit teErpNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciErpNumber;
        private DevExpress.XtraEditors.MemoEdit meDeliveryCarrierErrors;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryCarrierErrors;
        private DevExpress.XtraTab.XtraTabPage xtpProofOfDelivery;
        /// <summary>
        /// Rebound by getProofOfDelivery each time a document head is loaded.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcProofOfDelivery;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProofOfDelivery;

        /// <summary>
        /// The settings and the main ribbon are stored first because the localiser built from
        /// _settings.CInfo is needed later by LoadStatusValues and LocaliseFormControls.
        /// </summary>
        public Receive(WmsSettings settings, RibbonControl ribbonControl) {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();

            // Each grid is forced to initialise and bound to an empty typed list so that its view
            // builds columns from that element type. SetEditColumns then indexes columns by
            // property name, and those lookups depend on the columns already existing.
            gcPosition.ForceInitialize();
            gcPosition.DataSource = new List<DocumentPosition>();
            gcPositionDocumentLink.ForceInitialize();
            gcPositionDocumentLink.DataSource = new List<PositionDocumentLink>();
            gcDeliveryCarrierServices.ForceInitialize();
            gcDeliveryCarrierServices.DataSource = new List<AdditionalServices>();
            gcProofOfDelivery.ForceInitialize();
            gcProofOfDelivery.DataSource = new List<ResponseProofOfDelivery>();


            // Adds the product columns to the position view before its layout is initialised.
            new GridLocalisation().AddPositionProductColumns(gvPosition);

            // Each grid is initialised with the form name and a file name derived from the grid
            // name, for example gcPosition.xml for the position grid.
            new GridLocalisation().InitGrid(gcPosition, FormName, gcPosition.Name + ".xml");
            new GridLocalisation().InitGrid(gcPositionDocumentLink, FormName, gcPositionDocumentLink.Name + ".xml");
            new GridLocalisation().InitGrid(gcDeliveryCarrierServices, FormName, gcDeliveryCarrierServices.Name + ".xml");
            new GridLocalisation().InitGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");


            // Runs after the grids have been bound so that every column name it indexes is
            // present.
            SetEditColumns();

            // The two clients differ only in base path; all document traffic in this form goes
            // through apiService.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");

            // The status lookup and the control captions both use ls, so they must run after it is
            // created.
            LoadStatusValues();
            LocaliseFormControls();
        }

        /// <summary>
        /// The settings request runs without being awaited, so Load returns at once and the lookup
        /// fills when the response arrives.
        /// </summary>
        private void Receive_Load(object sender, EventArgs e) {
            getReceiveDocumentErpSettingsAsync();
        }

        /// <summary>
        /// Makes every listed column of the position-document link grid read-only. Indexing by
        /// nameof ties each column to a PositionDocumentLink property name.
        /// </summary>
        private void SetEditColumns() {                          
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.document_position_detail_id)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.document_position_id)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.picking_head_id)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.id_document_erp_setting)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.product_code)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.product_name)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.expected_amount)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.amount)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.wms_head_link)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.erp_head_link)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.serial)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.serial_lot)].OptionsColumn.AllowEdit = false;
            gvPositionDocumentLink.Columns[nameof(PositionDocumentLink.serial_due_date)].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Builds a code-to-label map for the status lookup. The integer keys are the values stored
        /// as EditValue, and the labels come from the localiser.
        /// </summary>
        private void LoadStatusValues() {
            Dictionary<int, string> values = new Dictionary<int, string>();

            // BE AWARE status here
            values.Add(101, ls.GetString("Status_ACTIVE_DOCUMENT"));
            values.Add(108, ls.GetString("Status_Cargo_REJECTED_DOCUMENT"));
            values.Add(109, ls.GetString("Status_Cargo_CLOSED_DOCUMENT"));

            lueStatus.Properties.DataSource = values;
            // PopulateColumns creates the lookup's columns from the dictionary's key and value.
            lueStatus.Properties.PopulateColumns();
            lueStatus.Properties.ForceInitialize();
            // Defaults the selection to 101, the active-document status.
            lueStatus.EditValue = 101;
        }

        /// <summary>
        /// Only records the target setting and head. Nothing is loaded here. If either id is zero
        /// or negative, both stored values keep their previous state. Calling it before Load lets
        /// getReceiveDocumentErpSettingsAsync preselect the given setting instead of the first one.
        /// </summary>
        public void showSpecificHeadId(int documentErpSettingId, int headId) {
            if (documentErpSettingId > 0 && headId > 0) {
                _currDocumentErpSetting = documentErpSettingId;
                _currHeadId = headId;
            }
        }

        /// <summary>
        /// Loads a single head by id with GET document/id/{id}. On success, a non-null body
        /// replaces _documentHead. A null body keeps the previous head, and that head is
        /// redisplayed. Failure responses are shown by error code, and exceptions are shown through
        /// ExceptionDeserializer.
        /// </summary>
        private async void getDocumentHeadAsync(int head_id) {
            try {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("document/id/" + head_id.ToString());

                if (response.IsSuccessStatusCode) {
                    // The body is read only after the status check, because error responses are
                    // handed to ExceptionDeserializer instead.
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    var documentHead = JsonConvert.DeserializeObject<DocumentHead>(responseData);
                    if (documentHead != null) {
                        _documentHead = JsonConvert.DeserializeObject<DocumentHead>(responseData);
                    }

                    if (_documentHead != null) {
                        // When the head has no payer, the receiver is used, so the payer fields
                        // show the receiver's data instead of staying empty.
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;
                        // Started without awaiting. The proof-of-delivery grid can therefore fill
                        // after FillControlsWithDocumentData has run, and either method may reset
                        // the cursor first.
                        getProofOfDelivery(_documentHead.document_head_id);
                    }

                    // Runs whenever the response succeeds, including when the body was null, so
                    // the controls always reflect whatever _documentHead now holds.
                    FillControlsWithDocumentData();
                    Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }


        /// <summary>
        /// Requests all document settings of type Receive through a fresh settings client and binds
        /// them to lueDocumentErpSetting. The display member is title and the value member is
        /// erp_setting_id.
        /// </summary>
        private async void getReceiveDocumentErpSettingsAsync() {
            try {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await new ApiService(_settings, "/ManagerDocumentSettingApi.svc/").Client.GetAsync(string.Format("documents/list/search?documentTypeSelector={0}", (int)EnumDocumentType.Receive));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<WMS.Domain.Manager.Internal.Document> receiveDocuments = JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.Document>>(responseData);
                    if (receiveDocuments != null) {
                        lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        lueDocumentErpSetting.Properties.DisplayMember = "title";
                        lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";
                        // Lookup columns are appended on every call, so calling this method a
                        // second time would add the two columns again.
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));

                        // With an empty list nothing is selected. Otherwise, a preset setting from
                        // showSpecificHeadId wins over the first entry. For example, with a preset
                        // of 7 and settings [3, 7], the lookup selects 7 rather than 3.
                        if (receiveDocuments.Count > 0) {
                            // Default value once when something is selected in Receive form inner panel                        

                            if (_currDocumentErpSetting != -1) {
                                lueDocumentErpSetting.EditValue = _currDocumentErpSetting;
                            } else {
                                lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id;
                            }
                        }
                    } else {
                        // A null body clears the lookup's data source.
                        lueDocumentErpSetting.Properties.DataSource = null;
                    }

                    Cursor = Cursors.Default;
                } else {
                    Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    // A failed settings request closes the form, and the error code is shown after
                    // the close call.
                    Close();
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Loads a head chosen by the server for the current setting and the Receive type, using
        /// document/type/{setting}/{type}. Unlike getDocumentHeadAsync, a null body here sets
        /// _documentHead to null before the controls are refilled.
        /// </summary>
        private async void getDocumentHeadByTypeAsync() {
            try {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("document/type/{0}/{1}",
                    _currDocumentErpSetting, // preselectedDocumentSetting
                    (int)EnumDocumentType.Receive)); // preselectedDocumentType

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    _documentHead = JsonConvert.DeserializeObject<DocumentHead>(responseData);
                    if (_documentHead != null) {
                        _documentHead.customer_payer = _documentHead.customer_payer ?? _documentHead.customer_receiver;
                        getProofOfDelivery(_documentHead.document_head_id);
                    }

                    FillControlsWithDocumentData();
                    Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Copies the lookup's selected erp_setting_id into _currDocumentErpSetting, then asks
        /// allowCreateDocument/{setting}/{user}/ whether the current user may create documents for
        /// it. The boolean reply toggles btnNewDocument.
        /// </summary>
        private async void isNewDocumentAllowed() {
            try {
                // An empty lookup value may make Convert.ToInt32 return 0 or throw. Any exception
                // is caught below and shown in a message box.
                _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.GetColumnValue("erp_setting_id"));
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("allowCreateDocument/{0}/{1}/",
                   _currDocumentErpSetting,  // DocumentErpSetting selected
                   _settings.UserIdx));
                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The body is parsed as a JSON boolean, so a reply of true shows the button
                    // and false hides it.
                    bool success = JsonConvert.DeserializeObject<bool>(responseData);
                    if (success) {
                        btnNewDocument.Visible = true;
                    } else {
                        btnNewDocument.Visible = false;
                    }
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Navigation: sends the current head id, the selected setting and the numeric
        /// DOCUMENT_SELECTOR value to document/selector, receives a head id back, and loads that
        /// head through getDocumentHeadAsync.
        /// </summary>
        private async void getDocumentHeadId(int current_head_id, DOCUMENT_SELECTOR move) {
            try {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("document/selector/{0}/{1}/{2}",
                    current_head_id,    // Exact head id
                    _currDocumentErpSetting,  // DocumentErpSetting selected
                    (int)move));            // Selector MOVE

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;


                    // A reply of -1 or lower leaves the current document on screen. For example, a
                    // reply of "42" loads head 42, and "-1" loads nothing. A non-numeric body
                    // makes Convert.ToInt32 throw, and the catch block shows it.
                    if (Convert.ToInt32(responseData) > -1)
                        getDocumentHeadAsync(Convert.ToInt32(responseData));

                    Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Fetches the proof-of-delivery records for a head from
        /// proof-of-delivery/get/document-head/{id} and rebinds gcProofOfDelivery.
        /// </summary>
        private async void getProofOfDelivery(int current_head_id) {
            try {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("proof-of-delivery/get/document-head/{0}", current_head_id));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<ResponseProofOfDelivery> proofOfDeliveryList = JsonConvert.DeserializeObject<List<ResponseProofOfDelivery>>(responseData);

                    // A null body becomes an empty list, so the grid is always bound to a list and
                    // shows no rows instead of keeping the previous document's rows.
                    if (proofOfDeliveryList == null)
                        proofOfDeliveryList = new List<ResponseProofOfDelivery>();

                    gcProofOfDelivery.DataSource = proofOfDeliveryList;
                    // Column auto-width is turned off and the selection is cleared on each rebind,
                    // and only then are captions and hidden columns applied to the freshly bound
                    // view.
                    gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
                    gvProofOfDelivery.ClearSelection();
                    RenameAndHideColumns(gvProofOfDelivery, columnCaptions, hiddenColumns);

                    Cursor = Cursors.Default;
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Asks the server to create a reversal of documentHeadId on behalf of workerId. The reply
        /// body is read as the new head id. A success message is shown first, and then that head is
        /// loaded, which also restores the cursor.
        /// </summary>
        private async void createReversalDocument(int workerId, int documentHeadId) {
            try {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(
                    string.Format("create_document_reversal/{0}/{1}", workerId, documentHeadId));

                if (response.IsSuccessStatusCode) {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    XtraMessageBox.Show(ls.GetString("DocumentReversal_success_message"));
                    // A body that is not an integer makes Convert.ToInt32 throw. The message has
                    // already been shown at that point, and the catch block reports the exception.
                    getDocumentHeadAsync(Convert.ToInt32(responseData));
                } else {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            } catch (Exception ex) {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }
    }
}
