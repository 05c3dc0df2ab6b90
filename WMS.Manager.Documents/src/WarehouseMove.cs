/*
 * Shows one warehouse stock transfer document at a time. It fetches the document's data as JSON
 * over HTTP and deserializes it with Newtonsoft.Json into domain objects that fill the form's
 * controls and grids. The constructor prepares the grids with empty typed lists, applies grid
 * localisation and layouts, sets up the API clients and fills the status lookup. The
 * StockTransfer_Load handler then loads the warehouse-document ERP settings into
 * lueDocumentErpSetting. The chosen setting id is kept in _currDocumentErpSetting and goes into
 * the head requests. Each loaded head is stored in _documentHead, its payer falls back to the
 * receiver, its proof-of-delivery list is requested, and FillControlsWithDocumentData shows it.
 * Every request method switches to the AppStarting cursor while it works and reports failures
 * through ExceptionDeserializer in an XtraMessageBox.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// Represents the main implementation of warehouse stock transfer documents handling.
    /// </summary>
    public partial class WarehouseMove : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Represents app's string name.
        /// </summary>
        private const string FormName = "WarehouseMove";

        /// <summary>
        /// Represents field that store current master document. 
        /// </summary>
        private Domain.Manager.Internal.DocumentHead _documentHead;

        /// <summary>
        /// Represents field that stores current document setting id value. 
        /// </summary>
        private int _currDocumentErpSetting = -1;

        /// <summary>
        /// Represents field that stores current document head id value.
        /// </summary>
        private int? _currHeadId;

        /// <summary>
        /// Represents DataSet column that stores information about serial.
        /// </summary>
        private const string _idtDocumentPositionDetail = "idt_document_position_detail";

        /// <summary>
        /// Represents an instance of class that handles API requests.
        /// </summary>
        private ApiService apiService = null;

        /// <summary>
        /// Represents an instance of class that handles document setting API requests.
        /// </summary>
        private ApiService apiServiceDocumentSetting = null;

        /// <summary>
        /// Represents a main Wms application settings.
        /// </summary>
        private WmsSettings _settings = null;

        /// <summary>
        /// Represents an instance of main Wms application ribbon control.
        /// </summary>
        private RibbonControl _mainRibbonControl = null;

        /// <summary>
        /// Represents hidden document column names.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();

        /// <summary>
        /// Represents hidden control column names.
        /// </summary>
        private List<string> level1hiddenColumns = new List<string>();

        /// <summary>
        /// Represents control column captions.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Represents control column captions.
        /// </summary>
        private Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Represents application localisation object.
        /// </summary>
        private LocalisedString ls = null;

        /// <summary>
        /// Represents document list codes.
        /// </summary>
        private EnumDocumentType _listDocType = EnumDocumentType.WAREHOUSE_DOCUMENT;

        /// <summary>
        /// Represents field that stores information about changes on app core functionality.
        /// </summary>
        private bool changesSaved = true;

        #region Form controls

        /// <summary>
        /// Control fields of the form. The four grids, gcPosition, gcPositionDocumentLink,
        /// gcDeliveryCarrierServices and gcProofOfDelivery, get their data sources in the
        /// constructor, and the proof-of-delivery grid is bound again by the request methods below.
        /// </summary>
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
        /// Once getWarehouseMoveDocumentErpSettingsAsync binds the settings list, EditValue holds
        /// an erp_setting_id rather than a title, because ValueMember is set to erp_setting_id.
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
        private DevExpress.XtraEditors.SimpleButton btnNewDocument;
        private DevExpress.XtraTab.XtraTabPage tpDeliveryCarrierServices;
        private DevExpress.XtraGrid.GridControl gcDeliveryCarrierServices;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDeliveryCarrierServices;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// LoadStatusValues binds this lookup to a dictionary keyed by the integer value of
        /// DocumentStatus, so its EditValue is an int and not an enum value.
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
        private DevExpress.XtraEditors.GroupControl grpPnlWarehousePicking;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit tePickingWarehouseName;
        private DevExpress.XtraEditors.TextEdit tePickingWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciPickingWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlItem lciPickingWarehouseName;
        private DevExpress.XtraEditors.TextEdit teErpNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciErpNumber;
        private DevExpress.XtraEditors.MemoEdit meDeliveryCarrierErrors;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryCarrierErrors;
        private DevExpress.XtraTab.XtraTabPage xtpProofOfDelivery;
        private DevExpress.XtraGrid.GridControl gcProofOfDelivery;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProofOfDelivery;

        #endregion

        /// <summary>
        /// Represent an instance of warehouse stock transfer document control.
        /// </summary>
        /// <param name="settings">Represents main Wms application settings.</param>
        /// <param name="ribbonControl">Represents an instance of main Wms application ribbon control.</param>
        public WarehouseMove(WmsSettings settings, RibbonControl ribbonControl)
        {
            // The settings must be assigned first, because the localisation object below is built
            // from their CInfo. LoadStatusValues and every error handler then read ls.
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            this.ls = new LocalisedString(_settings.CInfo);

            // Creates the designer controls. Every grid, lookup and localisation call below needs
            // these controls to exist, so this call must stay ahead of them.
            InitializeComponent();

            #region Set grid properties

            // ForceInitialize plus a typed empty list lets each grid's view set up its columns
            // before any document loads. SetEditColumns looks up gvPositionDocumentLink columns by
            // field name, and a column that is not found there comes back null, so the property
            // access on it would throw in the constructor.
            gcPosition.ForceInitialize();
            gcPosition.DataSource = new List<Domain.Manager.Internal.DocumentPosition>();

            gcPositionDocumentLink.ForceInitialize();
            gcPositionDocumentLink.DataSource = new List<Domain.Manager.Internal.PositionDocumentLink>();

            gcDeliveryCarrierServices.ForceInitialize();
            gcDeliveryCarrierServices.DataSource = new List<Domain.Manager.Internal.AdditionalServices>();

            gcProofOfDelivery.ForceInitialize();
            gcProofOfDelivery.DataSource = new List<Domain.Manager.Response.ResponseProofOfDelivery>();

            #endregion

            GridLocalisation gridLoc = new GridLocalisation();

            #region Localise position grid

            // columns
            gridLoc.AddPositionProductColumns(gvPosition);

            #endregion

            #region Initialize grid visuals
            // Each grid gets a layout file named after the grid, for example "gcPosition.xml"
            // under the form name "WarehouseMove", so the four grids keep separate layouts.
            gridLoc.InitGrid(gcPosition, FormName, gcPosition.Name + ".xml");
            gridLoc.InitGrid(gcPositionDocumentLink, FormName, gcPositionDocumentLink.Name + ".xml");
            gridLoc.InitGrid(gcDeliveryCarrierServices, FormName, gcDeliveryCarrierServices.Name + ".xml");
            gridLoc.InitGrid(gcProofOfDelivery, FormName, gcProofOfDelivery.Name + ".xml");
            #endregion

            #region Set edit columns

            // Runs after InitGrid, so the read-only flags it sets are applied to the columns in
            // their final layout.
            SetEditColumns();
            #endregion

            // Two clients on different service paths. The document, proof-of-delivery and reversal
            // requests in this class go through apiService.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            // Needs ls from the top of the constructor for the status captions.
            LoadStatusValues();

            LocaliseFormControls();
        }

        /// <summary>
        /// Represents warehouse stock transfer load event.
        /// </summary>
        /// <param name="sender">Represents the source of the event.</param>
        /// <param name="e">Represents a class that contains no event data.</param>
        private void StockTransfer_Load(object sender, EventArgs e)
        {
            // The async void call returns at its first await, so the form finishes loading and
            // stays usable before the settings list arrives.
            getWarehouseMoveDocumentErpSettingsAsync();
        }

        /// <summary>
        /// Represents a method that seta edit columns.
        /// </summary>
        private void SetEditColumns()
        {
            // Makes every listed column of the position-document link grid read-only. Each name
            // must match a column field name, or the column lookup returns null and this line
            // throws.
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
        /// Fills the status lookup with three entries keyed by the DocumentStatus integer and
        /// localised captions. Dictionary.Add throws on a repeated key, so two statuses sharing one
        /// integer value would stop the constructor. PopulateColumns builds the lookup columns from
        /// the dictionary entries, and the editor starts on the active status.
        /// </summary>
        private void LoadStatusValues()
        {
            // add statuses
            Dictionary<int, string> statusDict = new Dictionary<int, string>();
            statusDict.Add((int)DocumentStatus.ACTIVE_DOCUMENT, ls.GetString("Status_ACTIVE_DOCUMENT"));
            statusDict.Add((int)DocumentStatus.REJECTED_DOCUMENT, ls.GetString("Status_Cargo_REJECTED_DOCUMENT"));
            statusDict.Add((int)DocumentStatus.CLOSED_DOCUMENT, ls.GetString("Status_Cargo_CLOSED_DOCUMENT"));

            lueStatus.Properties.DataSource = statusDict;
            lueStatus.Properties.PopulateColumns();
            lueStatus.Properties.ForceInitialize();
            lueStatus.EditValue = (int)DocumentStatus.ACTIVE_DOCUMENT;
        }

        /// <summary>
        /// Only stores the requested setting and head ids; it starts no request. Both ids must be
        /// positive: a call of (5, 0) changes nothing, so _currDocumentErpSetting stays -1 and the
        /// settings load falls back to the first setting. The preset setting is used only if it is
        /// stored before the settings response is handled.
        /// </summary>
        public void showSpecificHeadId(int documentErpSettingId, int headId)
        {
            if (documentErpSettingId > 0 && headId > 0)
            {
                _currDocumentErpSetting = documentErpSettingId;
                _currHeadId = headId;
            }
        }

        /// <summary>
        /// Loads one head by id, for example head_id 42 becomes "document/id/42" on the ManagerApi
        /// client. On success it stores the head, fills in the payer, starts the proof-of-delivery
        /// request and refills the controls. On a non-success status or an exception it shows an
        /// error and leaves _documentHead as it was.
        /// </summary>
        private async void getDocumentHeadAsync(int head_id)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("document/id/{0}",
                    head_id.ToString())
                );

                if (response.IsSuccessStatusCode)
                {
                    // The body is deserialized twice: once to test for null, and once to store the
                    // result.
                    String responseData = response.Content.ReadAsStringAsync().Result;

                    Domain.Manager.Internal.DocumentHead documentHead = Newtonsoft.Json.JsonConvert
                        .DeserializeObject<Domain.Manager.Internal.DocumentHead>(responseData);

                    // If the body deserializes to null, for example the JSON literal null,
                    // _documentHead keeps the previously loaded head, and the controls below are
                    // refilled from that older head.
                    if (documentHead != null)
                    {
                        _documentHead = Newtonsoft.Json.JsonConvert.DeserializeObject<Domain.Manager.Internal.DocumentHead>(responseData);
                    }

                    if(_documentHead != null)
                    {
                        // When the document has no payer, the receiver customer is copied into the
                        // payer, so the payer tab shows the receiver's data.
                        _documentHead.customer_payer = _documentHead.customer_payer == null ? 
                            _documentHead.customer_receiver : _documentHead.customer_payer;

                        // This call is not awaited, so the proof-of-delivery request runs on while
                        // the controls are filled, and its grid can update after this method has
                        // finished.
                        getProofOfDelivery(_documentHead.document_head_id);
                    }

                    // Runs on every successful response, including the case where no new head was
                    // deserialized.
                    FillControlsWithDocumentData();

                    Cursor = Cursors.Default;
                }
                else
                {
                    // For a non-success status, only the eCode of the deserialized error detail is
                    // shown to the user.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Catches network failures and JSON parse errors alike and resets the cursor that
                // was set at the start.
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Fetches the ERP document settings for the warehouse document type and binds them to
        /// lueDocumentErpSetting. It then picks the preset setting id, or the first setting in the
        /// list. A failed status closes the form.
        /// </summary>
        private async void getWarehouseMoveDocumentErpSettingsAsync()
        {
            try
            {
                Cursor = Cursors.AppStarting;

                // create new api service
                ApiService api = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");

                // The document type goes into the query as its integer value, from
                // EnumDocumentType.WAREHOUSE_DOCUMENT.
                HttpResponseMessage response = await api.Client.GetAsync(
                    string.Format("documents/list/search?documentTypeSelector={0}", (int)EnumDocumentType.WAREHOUSE_DOCUMENT)
                );

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<Domain.Manager.Internal.Document> receiveDocuments = Newtonsoft.Json.JsonConvert
                        .DeserializeObject<List<Domain.Manager.Internal.Document>>(responseData);

                    if (receiveDocuments != null)
                    {
                        // The lookup shows each setting's title and stores its erp_setting_id as
                        // the edit value.
                        lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        lueDocumentErpSetting.Properties.DisplayMember = "title";
                        lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";
                        // These two columns are appended to the lookup's column collection;
                        // existing columns are not replaced.
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        lueDocumentErpSetting.Properties.Columns.Add(new LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));

                        // With an empty list, no EditValue is set and the lookup stays blank.
                        if (receiveDocuments.Count > 0)
                        {
                            // set default value
                            if (_currDocumentErpSetting != -1)
                            {
                                // The preset from showSpecificHeadId is used as given, without
                                // checking that the returned list contains that id.
                                lueDocumentErpSetting.EditValue = _currDocumentErpSetting;
                            }
                            else
                            {
                                // With no preset, the first setting returned by the server becomes
                                // the selection.
                                lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id;
                            }
                        }
                    }
                    else
                    {
                        // if json cannot be deserialized
                        lueDocumentErpSetting.Properties.DataSource = null;
                    }

                    Cursor = Cursors.Default;

                }
                else
                {
                    // On a failed status, the form is closed before the error message appears.
                    // Without the settings, _currDocumentErpSetting would stay -1 for the head
                    // requests.
                    Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls)
                        .getErrorDetail(response);
                    Close();
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                // Unlike the failed-status branch, an exception here leaves the form open.
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Method is uzed to recieve warehouse move document head entity.
        /// </summary>
        private async void getDocumentHeadByTypeAsync()
        {
            // Requests the head for the current ERP setting and the Basic document type. For
            // example, setting 3 becomes "document/type/3/" followed by the integer value of
            // DocumentType.Basic. If no setting was chosen, -1 goes into the URL.
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("document/type/{0}/{1}",
                    this._currDocumentErpSetting,
                    (int)DocumentType.Basic)
                );

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;

                    // Unlike getDocumentHeadAsync, the result is assigned directly. A null body
                    // therefore clears _documentHead, and the controls are then filled from null.
                    _documentHead = Newtonsoft.Json.JsonConvert.DeserializeObject<Domain.Manager.Internal.DocumentHead>(responseData);

                    if (_documentHead != null)
                    {
                        _documentHead.customer_payer = _documentHead.customer_payer == null ? 
                            _documentHead.customer_receiver : _documentHead.customer_payer;

                        // Not awaited; the proof-of-delivery grid is filled on its own after this
                        // request returns.
                        getProofOfDelivery(_documentHead.document_head_id);
                    }

                    FillControlsWithDocumentData();

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Navigates between heads. The server receives the current head id, the current ERP
        /// setting and the selector's integer value, and returns a head id as plain text. For
        /// example, current head 42 with setting 3 becomes "document/selector/42/3/&lt;move&gt;". A
        /// reply of "43" loads head 43, while a reply of -1 or lower loads nothing and the shown
        /// document stays.
        /// </summary>
        private async void getDocumentHeadId(int current_head_id, Domain.IFC.DOCUMENT_SELECTOR move)
        {
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("document/selector/{0}/{1}/{2}",
                    current_head_id.ToString(),
                    this._currDocumentErpSetting.ToString(),
                    (int)move)
                );

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;

                    // A body that is not an integer makes Convert.ToInt32 throw a FormatException,
                    // which the catch below reports.
                    if (Convert.ToInt32(responseData) > -1)
                    {
                        // Not awaited. The head load makes its own request and sets its own cursor
                        // after this method returns.
                        getDocumentHeadAsync(Convert.ToInt32(responseData));
                    }

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Method that recieves proof of delivery list of the document.
        /// </summary>
        /// <param name="current_head_id"></param>
        private async void getProofOfDelivery(int current_head_id)
        {
            // Fetches the proof-of-delivery records for one head and binds them to
            // gcProofOfDelivery, replacing any rows from a previously shown document.
            try
            {
                Cursor = Cursors.AppStarting;
                // The head id is placed into the path, for example
                // "proof-of-delivery/get/document-head/42".
                HttpResponseMessage response = await apiService.Client.GetAsync($"proof-of-delivery/get/document-head/{current_head_id}");

                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    List<Domain.Manager.Response.ResponseProofOfDelivery> proofOfDeliveryList = Newtonsoft.Json.JsonConvert
                        .DeserializeObject<List<Domain.Manager.Response.ResponseProofOfDelivery>>(responseData);

                    // A null result becomes an empty list, so the grid is cleared instead of
                    // keeping the previous document's rows.
                    if(proofOfDeliveryList == null)
                    {
                        proofOfDeliveryList = new List<Domain.Manager.Response.ResponseProofOfDelivery>();
                    }

                    gcProofOfDelivery.DataSource = proofOfDeliveryList;
                    // With auto width off, columns keep their own widths and the grid scrolls
                    // horizontally rather than squeezing them.
                    gvProofOfDelivery.OptionsView.ColumnAutoWidth = false;
                    gvProofOfDelivery.ClearSelection();

                    // Uses the document-level caption and hidden-column collections, not the
                    // level1 ones.
                    RenameAndHideColumns(gvProofOfDelivery, columnCaptions, hiddenColumns);

                    Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                        
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }

        /// <summary>
        /// Asks the server to create a reversal of the given head for the given worker. The
        /// response body is read as the new head's id, and that head is then loaded.
        /// </summary>
        private async void createReversalDocument(int workerId, int documentHeadId) {

            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync(string.Format("create_document_reversal/{0}/{1}",
                    workerId,
                    documentHeadId)
                );

                if (response.IsSuccessStatusCode)
                {
                    // The body must be an integer id; anything else makes Convert.ToInt32 throw,
                    // which the catch below reports.
                    String responseData = response.Content.ReadAsStringAsync().Result;

                    // The message box is modal, so the reversal head starts loading only after the
                    // user closes it.
                    XtraMessageBox.Show(ls.GetString("DocumentReversal_success_message"));

                    // Loads the reversal head through the same path as normal navigation, so its
                    // payer fallback and proof-of-delivery request apply as well.
                    getDocumentHeadAsync(Convert.ToInt32(responseData));
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex));
            }
        }
    }
}
