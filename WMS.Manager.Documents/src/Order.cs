/*
 * A WinForms order editor built on a DevExpress XtraForm: it shows one picking head across payer,
 * receiver, delivery, warehouse, info and note tabs, with its positions in an editable grid. The
 * constructor stores the settings and ribbon, binds empty lists to both grids, applies the saved
 * grid layouts, creates the API service, and then calls LoadStatusValues and LocaliseFormControls.
 * InitGrid locks or unlocks the position columns depending on whether _pickingHead has the
 * editable status, and attaches button editors to the product, serial and location columns. The
 * button handlers check that same status before they act. They write the chosen product or serial
 * into the focused OrderPickingPosition, refresh that row and call updatePickingPosition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class Order : DevExpress.XtraEditors.XtraForm
    {

        private int _currDocumentErpSetting = -1;
        private int _currDocumentTypeId = -1;
        /// <summary>
        /// Used as the layout owner name in GridLocalisation.InitGrid, together with a file name
        /// built from the grid name; for example, the positions grid gets "gcPosition.xml".
        /// </summary>
        private const string FormName = "Order";
        /// <summary>
        /// The only document status under which InitGrid makes position columns editable and the
        /// grid button handlers act; any other status leaves the grid read-only.
        /// </summary>
        private const int EditableDocumentStatus = EnumStatus.IN_MAKING_DOCUMENT;
        /// <summary>
        /// The header being edited. InitGrid and the grid button handlers read its id_status. While
        /// it is null, InitGrid still takes the editable branch, but both button handlers do
        /// nothing.
        /// </summary>
        private Domain.Manager.Internal.PickingHead _pickingHead;
        private int? _currHeadId;                    // Id of current header

        // ApiManager za rad sa WebApi-em // Api manager for working with WebApi
        private WMS.Manager.Common.ApiService apiService = null;
        /// <summary>
        /// Assigned once in the constructor. Its CInfo builds the localiser, and it is passed to
        /// the API service and to the search dialogs.
        /// </summary>
        private WMS.Manager.Common.Settings.WmsSettings _settings = null;
        /// <summary>
        /// The main window's ribbon, passed to the constructor and kept here.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;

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
        private DevExpress.XtraLayout.LayoutControlItem lciPayerPost;
        private DevExpress.XtraLayout.LayoutControlItem lciPayerName;
        private DevExpress.XtraEditors.TextEdit tePayerName;
        private DevExpress.XtraLayout.LayoutControlItem lciPayerAddress;
        private DevExpress.XtraEditors.TextEdit tePayerAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit tePayerCity;
        private DevExpress.XtraLayout.LayoutControlItem lciPayerTax;
        private DevExpress.XtraEditors.TextEdit tePayerTax;
        private DevExpress.XtraLayout.LayoutControlItem lciPayerPhone;
        private DevExpress.XtraEditors.TextEdit tePayerPhone;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TextEdit teReceiverEmail;
        private DevExpress.XtraEditors.TextEdit teReceiverPost;
        private DevExpress.XtraEditors.TextEdit teReceiverName;
        private DevExpress.XtraEditors.TextEdit teReceiverAddress;
        private DevExpress.XtraEditors.TextEdit teReceiverCity;
        private DevExpress.XtraEditors.TextEdit teReceiverTax;
        private DevExpress.XtraEditors.TextEdit teReceiverPhone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiverPost;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiverName;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiverAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiverTax;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiverPhone;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiverEmail;
        private DevExpress.XtraEditors.TextEdit tePayerEmail;
        private DevExpress.XtraLayout.LayoutControlItem lciPayerEmail;
        private DevExpress.XtraTab.XtraTabControl tcDocument;
        private DevExpress.XtraTab.XtraTabPage tpPosition;
        private DevExpress.XtraGrid.GridControl gcPosition;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPosition;
        private DevExpress.XtraEditors.ButtonEdit tePickingHead;
        private DevExpress.XtraEditors.GroupControl grpPnlWarehouseIssue;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.TextEdit teIssueWarehouseName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem lciIssueWarehouseName;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl gcToolbar;
        private DevExpress.XtraTab.XtraTabPage tpPositionDocumentLink;
        private DevExpress.XtraGrid.GridControl gcPositionDocumentLink;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPositionDocumentLink;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraTab.XtraTabControl xtcPayerAndReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpReceiver;
        private DevExpress.XtraTab.XtraTabPage xtpPayer;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraTab.XtraTabPage xtpWarehouse;
        private DevExpress.XtraEditors.PanelControl pnlWarehouseIssue;
        private DevExpress.XtraTab.XtraTabControl xtcInfo;
        private DevExpress.XtraTab.XtraTabPage xtpBasicInfo;
        private DevExpress.XtraEditors.PanelControl pnlBasicInfo;
        private DevExpress.XtraLayout.LayoutControl lcBasicInfo;
        private DevExpress.XtraEditors.DateEdit dtCustomFieldDate2;
        private DevExpress.XtraEditors.TextEdit teCustomField2;
        private DevExpress.XtraEditors.DateEdit dtCustomFieldDate1;
        private DevExpress.XtraEditors.TextEdit teCustomField1;
        private DevExpress.XtraEditors.DateEdit dtCreationDate;
        private DevExpress.XtraEditors.LookUpEdit lueStatus;
        private DevExpress.XtraEditors.DateEdit dtMarkedExport;
        private DevExpress.XtraEditors.TextEdit teMarkedExportBy;
        private DevExpress.XtraEditors.DateEdit dtClosed;
        private DevExpress.XtraEditors.TextEdit teClosedBy;
        private DevExpress.XtraEditors.TextEdit teCreatedBy;
        private DevExpress.XtraEditors.TextEdit teErpNumber;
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
        private DevExpress.XtraLayout.LayoutControlItem lciCustomFieldDate2;
        private DevExpress.XtraLayout.LayoutControlItem lciErpNumber;
        private DevExpress.XtraTab.XtraTabPage xtpPaymentAndDelivery;
        private DevExpress.XtraEditors.PanelControl pnlPaymentAndDelivery;
        private DevExpress.XtraLayout.LayoutControl lcPaymentAndDelivery;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTab.XtraTabPage xtpNote;
        private DevExpress.XtraEditors.PanelControl pnlNote;
        private DevExpress.XtraLayout.LayoutControl lcNote;
        private DevExpress.XtraEditors.MemoEdit meExportNote;
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem lciNote;
        private DevExpress.XtraLayout.LayoutControlItem lciExportNote;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraTab.XtraTabPage xtpDelivery;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit teDeliveryEmail;
        private DevExpress.XtraEditors.TextEdit teDeliveryPost;
        private DevExpress.XtraEditors.TextEdit teDeliveryName;
        private DevExpress.XtraEditors.TextEdit teDeliveryAddress;
        private DevExpress.XtraEditors.TextEdit teDeliveryCity;
        private DevExpress.XtraEditors.TextEdit teDeliveryPhone;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryPost;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryName;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryPhone;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryEmail;
        private DevExpress.XtraEditors.TextEdit teDeliveryCountry;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryCountry;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit teDeliveryContact;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryContact;
        private DevExpress.XtraEditors.TextEdit teDeliveryCountryCode;
        private DevExpress.XtraLayout.LayoutControlItem lcDeliveryCountryCode;
        private DevExpress.XtraEditors.SimpleButton btnNewDocument;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.LookUpEdit lueDocumentErpSetting;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciDocumentErpSetting;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.ButtonEdit bePaymentMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentMethod;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraEditors.ButtonEdit beDeliveryMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciDeliveryMethod;
        private DevExpress.XtraEditors.ButtonEdit beReceiverCode;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiverCode;
        private DevExpress.XtraEditors.ButtonEdit bePayerCode;
        private DevExpress.XtraLayout.LayoutControlItem lciPayerCode;
        private DevExpress.XtraEditors.ButtonEdit beIssueWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlItem lciIssueWarehouseCode;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraEditors.PanelControl pnlWarehouseReceive;
        private DevExpress.XtraEditors.GroupControl grpPnlWarehouseReceive;
        private DevExpress.XtraLayout.LayoutControl layoutControl8;
        private DevExpress.XtraEditors.TextEdit teReceiveWarehouseName;
        private DevExpress.XtraEditors.ButtonEdit beReceiveWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiveWarehouseName;
        private DevExpress.XtraLayout.LayoutControlItem lciReceiveWarehouseCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem lciWarehouseIssue;
        private DevExpress.XtraLayout.LayoutControlItem lciWarehouseReceive;
        private DevExpress.XtraEditors.SimpleButton btnFillFromOtherOrders;
        private System.Windows.Forms.Label lblWmsOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl6;

        private List<string> hiddenColumns = new List<string>();
        private List<string> level1hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        /// <summary>
        /// Built from _settings.CInfo in the constructor; supplies the localised caption and text
        /// for confirmation message boxes such as the product-change question.
        /// </summary>
        private LocalisedString ls = null;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _newOrder = false;

        /// <summary>
        /// These selection holders start as empty instances rather than null.
        /// </summary>
        private Domain.Manager.Internal.Customer _selectedBuyer = new Domain.Manager.Internal.Customer();
        private Domain.Manager.Internal.Customer _selectedSupplier = new Domain.Manager.Internal.Customer();
        private WMS.Domain.Manager.Internal.Location _selectedLocationFrom = new Domain.Manager.Internal.Location();
        private WMS.Domain.Manager.Internal.Location _selectedLocationTo = new Domain.Manager.Internal.Location();
        private DeliveryMethod _selectedDeliveryMethod = new DeliveryMethod();
        private PaymentMethod _selectedPaymentMethod = new PaymentMethod();
        /// <summary>
        /// Holds the row handle that the serial handler last wrote to; -1 until that happens.
        /// </summary>
        private int _currentPositionRow = -1;
        private bool _addNewPosition = false;

        private bool _wmsOrder = false;

        /// <summary>
        /// Designer component container, null until InitializeComponent fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region INIT

        // Constructor // Constructor
        public Order(WMS.Manager.Common.Settings.WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            // _settings must be set before the localiser is built on the next lines, because
            // _settings.CInfo is read straight away; a null settings argument fails here.
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            // Creates every designer control. The grid setup below touches gcPosition and
            // gvPosition, so it must run after this call.
            InitializeComponent();
            // ForceInitialize makes the grid finish its initialisation before the empty
            // OrderPickingPosition list is bound. The column set then comes from that type before
            // product columns are added and the saved layout is applied.
            gcPosition.ForceInitialize();
            gcPosition.DataSource = new List<OrderPickingPosition>();
            // The document-link grid goes through the same steps with an empty
            // PositionDocumentLink list, but it gets no extra product columns.
            gcPositionDocumentLink.ForceInitialize();
            gcPositionDocumentLink.DataSource = new List<PositionDocumentLink>();
            // Adds the product columns to the positions view before the saved layout for
            // gcPosition is restored from "gcPosition.xml" under the "Order" form name.
            new GridLocalisation().AddPositionProductColumns(gvPosition);
            new GridLocalisation().InitGrid(gcPosition, FormName, gcPosition.Name + ".xml");
            new GridLocalisation().InitGrid(gcPositionDocumentLink, FormName, gcPositionDocumentLink.Name + ".xml");
            // Puts the new-item row above the data rows. That row has a negative handle, so the
            // grid button handlers, which require FocusedRowHandle > -1, ignore clicks made on it.
            gvPosition.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            
            // pojednostavljen pirstup na web servis u okviru metoda
            // instanciramo samo API servis, a rad sa njim radimo u okviru metoda
            // instantiate only the API service, and work with it within the methods
            apiService = new WMS.Manager.Common.ApiService(_settings, "/ManagerApi.svc/");
            // Runs after the API service exists and after InitializeComponent, so both calls can
            // use the created controls and service; localisation comes last.
            LoadStatusValues();
            LocaliseFormControls();
        }

        // Prilagodjava grida da prihvati ciscenje polja i automatsko popunjavanje
        // Adjust grid to accept data clear and automatic fill
        private void InitGrid()
        {
            // Locks every column only when a head is loaded and its status differs from
            // EditableDocumentStatus. A null head falls through to the editable branch.
            if (_pickingHead != null && _pickingHead.id_status != EditableDocumentStatus)
            {
                // BeginUpdate/EndUpdate wrap the loop so the view repaints once, not once for each
                // column change.
                gvPosition.BeginUpdate();
                for (int i = 0; i < gvPosition.Columns.Count; i++)
                {
                    // Read-only branch: every column, including product, serial and location, gets
                    // AllowEdit = false, and no button editors are attached.
                    gvPosition.Columns[i].OptionsColumn.AllowEdit = false;
                }
                gvPosition.EndUpdate();
            }
            else
            {
                // Editable branch: each column is matched by its upper-cased FieldName. For
                // example, "Expected_amount" becomes "EXPECTED_AMOUNT" and is made editable as a
                // plain cell.
                gvPosition.BeginUpdate();
                for (int i = 0; i < gvPosition.Columns.Count; i++)
                {

                    // Amount and note are edited as ordinary cells with no button editor.
                    if (gvPosition.Columns[i].FieldName.ToUpper().Equals("EXPECTED_AMOUNT") ||
                        gvPosition.Columns[i].FieldName.ToUpper().Equals("NOTE"))
                    {
                        gvPosition.Columns[i].OptionsColumn.AllowEdit = true;
                    }
                    else if (gvPosition.Columns[i].FieldName.ToUpper().Equals("PRODUCT_CODE"))
                    {
                        gvPosition.Columns[i].OptionsColumn.AllowEdit = true;
                        // Each call creates a new button editor whose ButtonClick opens the
                        // product search for the focused row.
                        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit inplaceButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
                        inplaceButtonEdit.ButtonClick += new ButtonPressedEventHandler(InplaceButtonEditProduct_ButtonClick);
                        // ColumnEdit is assigned on every call. The guard below only limits adding
                        // the editor to the grid's RepositoryItems collection, which is done only
                        // while that collection is empty.
                        gvPosition.Columns["Product_code"].ColumnEdit = inplaceButtonEdit;
                        if (gvPosition.GridControl.RepositoryItems.Count == 0)
                            gvPosition.GridControl.RepositoryItems.Add(inplaceButtonEdit);
                    }
                    else if (gvPosition.Columns[i].FieldName.ToUpper().Equals("SERIAL"))
                    {
                        gvPosition.Columns[i].OptionsColumn.AllowEdit = true;
                        // Serial editor: its ButtonClick opens a serial search filtered by the
                        // focused row's product.
                        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit inplaceButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
                        inplaceButtonEdit.ButtonClick += new ButtonPressedEventHandler(InplaceButtonEditProductSerial_ButtonClick);
                        gvPosition.Columns["Serial"].ColumnEdit = inplaceButtonEdit;
                        // The editor is added to RepositoryItems only while the collection holds
                        // fewer than three items; ColumnEdit is set either way.
                        if (gvPosition.GridControl.RepositoryItems.Count < 3)
                            gvPosition.GridControl.RepositoryItems.Add(inplaceButtonEdit);
                    }
                    // Attach repository item for picking location button edit
                    // Priloži repozitorij stavku za otkupnu lokaciju button edit
                    else if (gvPosition.Columns[i].FieldName.ToUpper().Equals("CODE_LOCATION_FROM"))
                    {
                        gvPosition.Columns[i].OptionsColumn.AllowEdit = true;
                        // Source-location editor, wired to
                        // InplaceButtonEditLocationFrom_ButtonClick and attached to the
                        // "code_location_from" column.
                        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit inplaceButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
                        inplaceButtonEdit.ButtonClick += new ButtonPressedEventHandler(InplaceButtonEditLocationFrom_ButtonClick);
                        gvPosition.Columns["code_location_from"].ColumnEdit = inplaceButtonEdit;
                        // Same fewer-than-three guard on RepositoryItems as the serial column.
                        if (gvPosition.GridControl.RepositoryItems.Count < 3)
                            gvPosition.GridControl.RepositoryItems.Add(inplaceButtonEdit);
                    }
                    // Attach repository item for productin location button edit
                    // Priloži repozitorij stavku za prodajnu lokaciju button edit
                    else if (gvPosition.Columns[i].FieldName.ToUpper().Equals("CODE_LOCATION_TO"))
                    {
                        gvPosition.Columns[i].OptionsColumn.AllowEdit = true;
                        // Destination-location editor, wired to
                        // InplaceButtonEditLocationTo_ButtonClick and attached to the
                        // "code_location_to" column.
                        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit inplaceButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
                        inplaceButtonEdit.ButtonClick += new ButtonPressedEventHandler(InplaceButtonEditLocationTo_ButtonClick);
                        gvPosition.Columns["code_location_to"].ColumnEdit = inplaceButtonEdit;
                        // Same fewer-than-three guard on RepositoryItems.
                        if (gvPosition.GridControl.RepositoryItems.Count < 3)
                            gvPosition.GridControl.RepositoryItems.Add(inplaceButtonEdit);
                    }
                    else
                    {
                        // Any column not named above stays read-only even in an editable document.
                        gvPosition.Columns[i].OptionsColumn.AllowEdit = false;
                    }
                }
                gvPosition.EndUpdate();
            }

        }


        // Button za unos proizvoda u gridu // Button for input of product in grid
        private async void InplaceButtonEditProduct_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A click is ignored unless a head is loaded and it still has the editable status;
            // this repeats the InitGrid check for a grid that may already be set up.
            if (_pickingHead != null && _pickingHead.id_status == EditableDocumentStatus)
            {
                // Negative handles, such as the new-item row at the top, are skipped, so a product
                // can only be set on a row that already exists.
                if (gvPosition.FocusedRowHandle > -1)
                {
                    // The using block disposes the search dialog after it closes, whatever the
                    // result.
                    using (WMS.Manager.Common.SearchProduct searchDialog = new Common.SearchProduct(_settings))
                    {
                        if (searchDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // Read from the dialog only after it returns OK.
                            WMS.Domain.Manager.Internal.Product product = searchDialog._selectedProduct;
                            // The focused row is taken as an OrderPickingPosition; if the cast
                            // gives null, nothing changes.
                            OrderPickingPosition position = gvPosition.GetRow(gvPosition.FocusedRowHandle) as OrderPickingPosition;
                            if (position != null)
                            {
                                // An empty row takes the product at once. A row that already has a
                                // product needs the user's confirmation before it is replaced.
                                if (position.Product == null)
                                {
                                    position.Product = product;
                                    gvPosition.RefreshRow(gvPosition.FocusedRowHandle);
                                    updatePickingPosition();
                                }
                                else
                                {
                                    // Offers only Yes and Cancel; any result other than Yes leaves
                                    // the row as it was.
                                    System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(new DevExpress.XtraEditors.XtraMessageBoxArgs
                                    {
                                        Caption = ls.GetString("Question"),
                                        Text = ls.GetString("Order_ChangingProductWillDeleteDetails"),
                                        Buttons = new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.Yes, DialogResult.Cancel },
                                    });

                                    if (result == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        position.Product = product;
                                        // Replacing the product resets the expected amount to 0.
                                        // For example, a row expecting 5 of the old product shows
                                        // 0 after the change.
                                        position.Expected_amount = 0;
                                        gvPosition.RefreshRow(gvPosition.FocusedRowHandle);
                                        // The row is refreshed first so the grid shows the new
                                        // product before updatePickingPosition is called.
                                        updatePickingPosition();
                                        // Calls the row-click handler directly with made-up mouse
                                        // arguments (no button, zero clicks and coordinates) for
                                        // the focused row, as if that row had been clicked.
                                        gvPosition_RowClick(sender, new DevExpress.XtraGrid.Views.Grid.RowClickEventArgs(new DevExpress.Utils.DXMouseEventArgs(MouseButtons.None, 0, 0, 0, 0), gvPosition.FocusedRowHandle));
                                    }
                                }


                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a serial for the focused position's product and copies it and its due
        /// date into the row.
        /// </summary>
        private async void InplaceButtonEditProductSerial_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same gating as the product button: a loaded head with the editable status.
            if (_pickingHead != null && _pickingHead.id_status == EditableDocumentStatus)
            {
                if (gvPosition.FocusedRowHandle > -1)
                {
                    OrderPickingPosition position = gvPosition.GetRow(gvPosition.FocusedRowHandle) as OrderPickingPosition;
                    // A serial can only be chosen once the row has a product, because the search
                    // dialog is filtered by that product's product_id.
                    if (position.Product != null)
                    {
                        using (WMS.Manager.Common.SearchProductSerials searchDialog = new Common.SearchProductSerials(_settings, position.Product.product_id))
                        {
                            if (searchDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                            {
                                // The dialog's selection is cast directly to ProductSerial.
                                ProductSerial productSerial = (ProductSerial)searchDialog._selectedProductSerials;
                                // The focused row is read again after the modal dialog closes and
                                // checked for null before it is written to.
                                OrderPickingPosition positionDetail = gvPosition.GetRow(gvPosition.FocusedRowHandle) as OrderPickingPosition;
                                if (positionDetail != null)
                                {
                                    // Stores the handle of the row being changed before its values
                                    // are set.
                                    _currentPositionRow = gvPosition.FocusedRowHandle;
                                    // Serial and Serial_due_date are both taken from the chosen
                                    // serial, so they always change together.
                                    positionDetail.Serial = productSerial.Serial;
                                    positionDetail.Serial_due_date = productSerial.SerialDueDate;
                                    gvPosition.RefreshRow(gvPosition.FocusedRowHandle);
                                    // updatePickingPosition is called only when the row has a
                                    // Product_code. Otherwise the new serial is only shown in the
                                    // grid by RefreshRow.
                                    if (String.IsNullOrEmpty(position.Product_code) == false)
                                    {
                                        updatePickingPosition();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
