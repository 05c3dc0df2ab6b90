/*
 * Runs a wizard that turns the caller's stock rows, or no rows at all, into either a new document
 * head with positions or a picking order, through HTTP calls. The constructor copies each stock
 * row into a checkable grid row; when no stock list is passed, the wizard opens on the type page.
 * The type page sets _documentOrPickingOrder, _typeID and the ERP setting, and the head page
 * collects warehouses, a destination location, a customer and two free fields, with the available
 * editors depending on _typeID. Entering the create page sends the requests once, stores any
 * failure text in _error and moves on to the finish page, which reports the outcome and, for
 * documents, offers to close the head. The handlers share their state through fields, so the pages
 * must be passed in order.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using TreeView = System.Windows.Forms.TreeView;
using Point = System.Drawing.Point;
using Control = System.Windows.Forms.Control;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Domain.Android.Request;
using WMS.Domain.Android.Response;
using RequestDocumentPosition = WMS.Domain.Android.Request.RequestDocumentPosition;
using ResponseDocumentPositionDetail = WMS.Domain.Android.Response.ResponseDocumentPositionDetail;
using RequestDocumentHead = WMS.Domain.Android.Request.RequestDocumentHead;
using ResponseDocumentHead = WMS.Domain.Android.Response.ResponseDocumentHead;
using ResponseStock = WMS.Domain.Manager.Response.ResponseStock;

namespace WMS.Manager.Common
{
    public partial class CreateNewDocument : XtraForm
    {
        /// <summary>
        /// Supplies the culture for LocalisedString, the worker id (UserIdx) put into every
        /// request, and the settings passed to each search dialog and ApiService.
        /// </summary>
        private WmsSettings _settings = null;
        /// <summary>
        /// Result of the document branch: set by createNewDocumentHead when the create page runs,
        /// and read again on the finish page to close the head.
        /// </summary>
        public DocumentHead _documentHead;
        /// <summary>
        /// Result of the picking branch: the head returned by insertPickingHead, filled with form
        /// state and then sent to updatePickingHead.
        /// </summary>
        public PickingHead _pickingHead;
        /// <summary>
        /// Name of the saved grid layout, built in InitGrid from the grid control's name plus
        /// ".xml".
        /// </summary>
        private string _xmlFile;
        /// <summary>
        /// Null means the wizard was opened without stock rows; many branches test this to choose
        /// between the first stock row and the warehouse picked on the head page.
        /// </summary>
        private List<ResponseStock> _stockList = null;
        /// <summary>
        /// Holds one entry per stock row in the same order, so index i here and _stockList[i]
        /// describe the same row in the create loops; only Use_document can be changed by the user.
        /// </summary>
        private List<CreateNewDocumentOrPickingOrder> _documentList = new List<CreateNewDocumentOrPickingOrder>();
        private LocalisedString ls = null;
        private const string FormName = "CreateNewDocument";
        /// <summary>
        /// Used for the document head, position and warehouse-id requests under the Android service
        /// path.
        /// </summary>
        private ApiService apiServiceAndroid;
        /// <summary>
        /// Used for picking insert and update and for closing a document head, under the Manager
        /// service path.
        /// </summary>
        private ApiService apiServiceManager;
        /// <summary>
        /// Filled by SetHiddenColumns before InitGrid hands it to GridLocalisation.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Keyed by upper-case field name; filled once by SetColumnCaptions, and Dictionary.Add
        /// would throw if the same key were added a second time.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Holds the localised kind text, not an index, and is compared against ls strings later,
        /// so it must match the combo items exactly.
        /// </summary>
        private String _documentOrPickingOrder;
        /// <summary>
        /// Set only from the type combo: the document kind gives 1 or 3, the picking kind 31 or 33;
        /// the head page, the enabling rules and the request fields all branch on it.
        /// </summary>
        private int _typeID;
        /// <summary>
        /// ERP setting id chosen in the ERP dialog; it is sent in both the document head and the
        /// picking head requests.
        /// </summary>
        private int _erpID;
        private Document _document;
        private String _destinationWarehouseCode;
        private String _destinationWarehouseName;
        private String _destinationLocationCode;
        private String _destinationLocationName;
        private String _sourceWarehouseCode;
        private String _sourceWarehouseName;
        private String _sourceLocationCode;
        private String _sourceLocationName;
        /// <summary>
        /// The -1 start value marks "nothing picked"; later checks compare against -1 rather than
        /// against null.
        /// </summary>
        private int? _destinationWarehouseId = -1;
        private int? _destinationLocationId = -1;
        private int? _sourceWarehouseId = -1;
        private int? _sourceLocationId = -1;
        /// <summary>
        /// Replaced with an empty Customer on every type-page commit, so reading customer_id later
        /// does not hit a null reference.
        /// </summary>
        private Customer _customer;
        private string _freeField1;
        private string _freeField2;
        /// <summary>
        /// Stays empty on success; each failing request overwrites it with its own message, so the
        /// finish page shows only the last error.
        /// </summary>
        private string _error;
        /// <summary>
        /// Guards the create page's PageInit, which can fire again when the page is shown again, so
        /// the create requests run at most once per form.
        /// </summary>
        private bool createDocumentStarted = false;

        /// <summary>
        /// Order matters: ls must exist before any localisation; InitializeComponent must create
        /// the controls before texts are set; captions, hidden columns and _documentList must be
        /// filled before InitGrid binds and renames the grid.
        /// </summary>
        public CreateNewDocument(WmsSettings settings, List<ResponseStock> stockList, RibbonControl ribbonControl)
        {
            _stockList = stockList;
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            LocaliseFormControls();
            FillNewDocumentClass();
            FillControls();
            InitGrid();
            // Without stock rows the info page would show an empty grid, so the wizard starts on
            // the type page and Back is blocked there.
            if(_stockList == null)
            {
                this.wizardNewDocument.SelectedPage = this.wizPageDocumentType;
                this.wizPageDocumentType.AllowBack  = false;                
            }
            // The API clients are created last; their first use is in handlers that fire only
            // after the form is shown.
            apiServiceAndroid = new ApiService(_settings, "/AndroidCommonApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
        }

        /// <summary>
        /// Binds the checkable rows to the info grid, applies captions, hidden columns and the
        /// saved layout, and then locks every column except the checkbox.
        /// </summary>
        private void InitGrid()
        {
            // Example: the grid named gcSelectedDocuments gives the layout file
            // gcSelectedDocuments.xml.
            _xmlFile = gcSelectedDocuments.Name + ".xml";
            if (_documentList == null)
                gcSelectedDocuments.DataSource = new List<CreateNewDocumentOrPickingOrder>();
            else gcSelectedDocuments.DataSource = _documentList;
            // Renaming and hiding run before InitGrid, which loads the saved layout for this form
            // name.
            new GridLocalisation().RenameAndHideColumns(gvSelectedDocuments, columnCaptions, hiddenColumns, _xmlFile);
            new GridLocalisation().InitGrid(gvSelectedDocuments, FormName, _xmlFile);
            // ToUpper makes the match case-insensitive, so the Use_document property's column is
            // found; that checkbox is the only editable cell, and it decides which rows are sent.
            for (int i = 0; i < gvSelectedDocuments.Columns.Count; i++)
            {
                if (gvSelectedDocuments.Columns[i].FieldName.ToUpper().Equals("USE_DOCUMENT"))
                    gvSelectedDocuments.Columns[i].OptionsColumn.AllowEdit = true;
                else gvSelectedDocuments.Columns[i].OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// Builds one grid row per stock row, in the same order and all ticked by default; with a
        /// null stock list, _documentList stays empty.
        /// </summary>
        private void FillNewDocumentClass()
        {
            if(_stockList != null)
            {
                foreach (ResponseStock rs in _stockList)
                {
                    CreateNewDocumentOrPickingOrder cs = new CreateNewDocumentOrPickingOrder
                    {
                        Use_document = true,
                        Product_code = rs.Product_code,
                        Product_name = rs.Product_name,
                        Serial = rs.Serial,
                        Serial_due_date = rs.Serial_due_date,
                        Amount = rs.Amount,
                        Location_barcode = rs.Location_barcode,
                        Location_name = rs.Location_name
                    };
                    _documentList.Add(cs);
                }
            }
        }

        /// <summary>
        /// Next stays disabled on the type and head pages until the handlers below find the
        /// required choices made.
        /// </summary>
        private void FillControls()
        {
            FillDocumentOrPickingOrder();
            this.wizPageDocumentType.AllowNext = false;
            this.wizPageDocumentHead.AllowNext = false;
        }

        private void FillDocumentOrPickingOrder()
        {
            // BeginUpdate and EndUpdate in a finally block batch the two additions and always
            // release the update lock, even if a lookup throws.
            cbeDocumentOrPickingOrder.Properties.Items.BeginUpdate();
            try
            {
                cbeDocumentOrPickingOrder.Properties.Items.Add(ls.GetString("CreateNewDocument_wizPageDocumentType_Document"));
                cbeDocumentOrPickingOrder.Properties.Items.Add(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder"));
            }
            finally
            {
                cbeDocumentOrPickingOrder.Properties.Items.EndUpdate();
            }
        }

        /// <summary>
        /// Adds the type entries of the chosen kind, matching the type strings that
        /// cbeType_SelectedValueChanged handles.
        /// </summary>
        private void FillDocumentType()
        {
            // Clears before refilling, so switching between document and picking order replaces
            // the two type entries instead of appending more.
            cbeType.Properties.Items.Clear();
            cbeType.Properties.Items.BeginUpdate();
            try
            {
                if (_documentOrPickingOrder.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_Document")))
                {
                    cbeType.Properties.Items.Add(ls.GetString("CreateNewDocument_wizPageDocumentType_Document_Issue"));
                    cbeType.Properties.Items.Add(ls.GetString("CreateNewDocument_wizPageDocumentType_Document_Warehouse_move"));
                }
                else if (_documentOrPickingOrder.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder")))
                {
                    cbeType.Properties.Items.Add(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder_Issue"));
                    cbeType.Properties.Items.Add(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder_Warehouse_move"));
                }
            }
            finally
            {
                cbeType.Properties.Items.EndUpdate();
            }
            // The type combo is disabled in the designer and becomes usable only once a kind has
            // been chosen here.
            cbeType.Enabled = true;
        }
        /// <summary>
        /// Only enables the ERP picker; the setting itself is chosen in beErpSetting_ButtonPressed,
        /// which also enables Next.
        /// </summary>
        private void FillErpSettings()
        {
            this.beErpSetting.Enabled = true;
        }
        /// <summary>
        /// Replaces the designer's fixed texts with strings for the current culture, and then
        /// prepares the caption and hidden-column data that InitGrid reads.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("CreateNewDocument_FormTitle");
            wizardNewDocument.Text = ls.GetString("CreateNewDocument_wizardNewDocument_Title");
            wizardNewDocument.FinishText = ls.GetString("CreateNewDocument_wizardNewDocument_Finish");
            wizardNewDocument.CancelText = ls.GetString("CreateNewDocument_wizardNewDocument_Cancel");
            wizardNewDocument.PreviousText = ls.GetString("CreateNewDocument_wizardNewDocument_Previous");
            wizardNewDocument.NextText = ls.GetString("CreateNewDocument_wizardNewDocument_Next");
            this.wizPageDocumentsInfo.Text = ls.GetString("CreateNewDocument_wizPageDocumentsInfo_Title");
            this.wizPageDocumentType.Text = ls.GetString("CreateNewDocument_wizPageDocumentType_Title");
            this.lblDocumentOrPickingOrder.Text = ls.GetString("CreateNewDocument_wizPageDocumentType_lblDocumentOrPickingOrder");
            this.lblType.Text = ls.GetString("CreateNewDocument_wizPageDocumentType_lblType");
            this.lblErpSetting.Text = ls.GetString("CreateNewDocument_wizPageDocumentType_lblErpSetting");
            this.wizPageDocumentHead.Text = ls.GetString("CreateNewDocument_wizPageDocumentHead_Title");
            this.lblSourceWarehouse.Text = ls.GetString("CreateNewDocument_wizPageDocumentHead_lblSourceWarehouse");
            this.lblDestinationWarehouse.Text = ls.GetString("CreateNewDocument_wizPageDocumentHead_lblDestinationWarehouse");
            this.lblDestinationLocation.Text = ls.GetString("CreateNewDocument_wizPageDocumentHead_lblDestinationLocation");
            this.lblClient.Text = ls.GetString("CreateNewDocument_wizPageDocumentHead_lblClient");
            this.lblFreeField1.Text = ls.GetString("CreateNewDocument_wizPageDocumentHead_lblFreeField1");
            this.lblFreeField2.Text = ls.GetString("CreateNewDocument_wizPageDocumentHead_lblFreeField2");
            this.wizPagePickingHeadPositions.Text = ls.GetString("CreateNewDocument_wizPagePickingHeadPositions_Title");
            this.wizPageCreateDocument.Text = ls.GetString("CreateNewDocument_wizPageCreateDocument_Title");
            
            SetColumnCaptions();
            SetHiddenColumns();
        }
        /// <summary>
        /// Maps grid field names to localised captions; the picking-related entries cover columns
        /// that the stock rows themselves lack.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("PRODUCT_NAME",          ls.GetString("ResponseStock_PRODUCT_NAME"));
            columnCaptions.Add("PRODUCT_CODE",          ls.GetString("ResponseStock_PRODUCT_CODE"));
            columnCaptions.Add("LOCATION_NAME",         ls.GetString("ResponseStock_LOCATION_NAME"));
            columnCaptions.Add("LOCATION_BARCODE",      ls.GetString("ResponseStock_LOCATION_BARCODE"));
            columnCaptions.Add("AMOUNT",                ls.GetString("ResponseStock_AMOUNT"));
            columnCaptions.Add("SERIAL",                ls.GetString("ResponseStock_SERIAL"));
            columnCaptions.Add("SERIAL_DUE_DATE",       ls.GetString("ResponseStock_SERIAL_DUE_DATE"));
            columnCaptions.Add("USE_DOCUMENT",          ls.GetString("CreateNewDocument_USE_DOCUMENT"));
            columnCaptions.Add("PRODUCT_SERIAL",        ls.GetString("CreateNewDocument_PRODUCT_SERIAL"));
            columnCaptions.Add("EXPECTED_AMOUNT",       ls.GetString("CreateNewDocument_EXPECTED_AMOUNT"));
            columnCaptions.Add("CODE_WAREHOUSE_FROM",   ls.GetString("CreateNewDocument_CODE_WAREHOUSE_FROM"));
            columnCaptions.Add("CODE_WAREHOUSE_TO",     ls.GetString("CreateNewDocument_CODE_WAREHOUSE_TO"));
            columnCaptions.Add("PRODUCT_TYPE_ID",       ls.GetString("CreateNewDocument_PRODUCT_TYPE_ID"));
            columnCaptions.Add("ID_BOOKKEEPING_TYPE",   ls.GetString("CreateNewDocument_ID_BOOKKEEPING_TYPE"));
            columnCaptions.Add("NOTE",                  ls.GetString("CreateNewDocument_NOTE"));
            columnCaptions.Add("INTERNAL_NOTE",         ls.GetString("CreateNewDocument_INTERNAL_NOTE"));
            columnCaptions.Add("ID_STATUS",             ls.GetString("CreateNewDocument_ID_STATUS"));
            columnCaptions.Add("PRODUCT_ID",            ls.GetString("CreateNewDocument_PRODUCT_ID"));
            columnCaptions.Add("ID_WAREHOUSE_FROM",     ls.GetString("CreateNewDocument_ID_WAREHOUSE_FROM"));
            columnCaptions.Add("ID_WAREHOUSE_TO",       ls.GetString("CreateNewDocument_ID_WAREHOUSE_TO"));
        }
        /// <summary>
        /// The id columns stay hidden but remain in the grid data.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("ID_WAREHOUSE_FROM");
            hiddenColumns.Add("ID_WAREHOUSE_TO");
        }
        #region Events
        /// <summary>
        /// Setting DialogResult before Close lets the caller that opened the dialog read OK.
        /// </summary>
        private void newWizard_FinishClick(object sender, CancelEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void newWizard_CancelClick(object sender, CancelEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Matches the combo text against the same localised strings used to fill it; any change
        /// resets the type selection and the ERP text and disables Next, so type and ERP must be
        /// chosen again.
        /// </summary>
        private void cbeDocumentOrPickingOrder_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbeDocumentOrPickingOrder.Text.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_Document")))
            {
                _documentOrPickingOrder = ls.GetString("CreateNewDocument_wizPageDocumentType_Document");
                FillDocumentType();
            }
            else if (cbeDocumentOrPickingOrder.Text.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder")))
            {
                _documentOrPickingOrder = ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder");
                FillDocumentType();
            }
            cbeType.SelectedIndex = -1;
            beErpSetting.Text = "";
            this.wizPageDocumentType.AllowNext = false;
        }

        /// <summary>
        /// Example: with the picking kind chosen, the warehouse-move entry sets _typeID to 33. If
        /// the text matches no entry, as after a reset to no selection, _typeID keeps its previous
        /// value. In every case the ERP text is cleared and Next disabled.
        /// </summary>
        private void cbeType_SelectedValueChanged(object sender, EventArgs e)
        {

            if (_documentOrPickingOrder == ls.GetString("CreateNewDocument_wizPageDocumentType_Document"))
            {
                if (cbeType.Text.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_Document_Issue")))
                {
                    _typeID = 1;
                    FillErpSettings();
                }
                else if (cbeType.Text.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_Document_Warehouse_move")))
                {
                    _typeID = 3;
                    FillErpSettings();
                }
            }
            else if (_documentOrPickingOrder == ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder"))
            {
                if (cbeType.Text.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder_Issue")))
                {
                    _typeID = 31;
                    FillErpSettings();
                }
                else if (cbeType.Text.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder_Warehouse_move")))
                {
                    _typeID = 33;
                    FillErpSettings();
                }
            }
            beErpSetting.Text = "";
            this.wizPageDocumentType.AllowNext = false;

        }

        /// <summary>
        /// The ERP search dialog gets _typeID twice as its type filters. On OK it stores the title,
        /// the id and the whole selection; custom field names replace the free-field labels only
        /// when non-empty, otherwise the labels keep their previous text. This is the only handler
        /// that enables Next on the type page.
        /// </summary>
        private void beErpSetting_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchDocumentErpSetting sd = new SearchDocumentErpSetting(_settings, "", _typeID, _typeID, false))
            {
                if (sd.ShowDialog(this) == DialogResult.OK)
                {
                    this.beErpSetting.Text = sd._selectedDocument.title;
                    this._erpID = sd._selectedDocument.erp_setting_id;
                    this._document = sd._selectedDocument;
                    if(!String.IsNullOrEmpty(sd._selectedDocument.custom_field_1_name))
                    {
                        this.lblFreeField1.Text = sd._selectedDocument.custom_field_1_name;
                    }
                    if (!String.IsNullOrEmpty(sd._selectedDocument.custom_field_2_name))
                    {
                        this.lblFreeField2.Text = sd._selectedDocument.custom_field_2_name;
                    }
                    this.wizPageDocumentType.AllowNext = true;
                }
            }
        }

        /// <summary>
        /// Picking a new destination warehouse clears the shown location and enables its picker,
        /// and resets the earlier destination location, so a new location must be picked.
        /// </summary>
        private void beDestinationWarehouse_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchLocation sl = new SearchLocation(_settings, "", true, null, null, "", ""))
            {
                if (sl.ShowDialog(this) == DialogResult.OK)
                {
                    this._destinationWarehouseId = sl._selectedLocation.location_id;
                    this._destinationWarehouseName = sl._selectedLocation.name;
                    this._destinationWarehouseCode = sl._selectedLocation.code;
                    this.beDestinationWarehouse.Text = sl._selectedLocation.name;
                    this.beDestinationLocation.Text = "";
                    this._destinationLocationId = -1;
                    this._destinationLocationName = "";
                    this._destinationLocationCode = "";
                    // Transfer types 3 and 33 need a destination location, and the previous one
                    // was just cleared, so Next is disabled until a new one is picked.
                    if (_typeID == 3 || _typeID == 33)
                    {
                        this.wizPageDocumentHead.AllowNext = false;
                    }
                    this.beDestinationLocation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The location search is limited to _destinationWarehouseId, so the destination warehouse
        /// must be picked first; while it is still -1, the dialog receives -1.
        /// </summary>
        private void beDestinationLocation_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchLocation sl = new SearchLocation(_settings, "", false, _destinationWarehouseId, null, "", ""))
            {
                if (sl.ShowDialog(this) == DialogResult.OK)
                {
                    this._destinationLocationId = sl._selectedLocation.location_id;
                    this._destinationLocationName = sl._selectedLocation.name;
                    this._destinationLocationCode = sl._selectedLocation.code;
                    this.beDestinationLocation.Text = sl._selectedLocation.name;
                    // Type 3 needs only the location. Type 33 also needs a customer, checked here
                    // through the editor text and in beCustomer_ButtonPressed through
                    // _destinationLocationId, so either order of picking enables Next.
                    if (_typeID == 3)
                    {
                        this.wizPageDocumentHead.AllowNext = true;
                    }
                    else if (_typeID == 33 && !String.IsNullOrEmpty(beCustomer.Text))
                    {
                        this.wizPageDocumentHead.AllowNext = true;
                    }
                }
            }
        }

        /// <summary>
        /// Enables the layout items by type: 3 and 33 get source and destination, 1, 31 and 34
        /// source only, 32 and 35 destination only. The customer item is enabled for all listed
        /// types except 3; any other value leaves the items as they were.
        /// </summary>
        private void wizPageDocumentHead_PageInit(object sender, EventArgs e)
        {
            if (_typeID == 3 || _typeID == 33)
            {
                lciDestinationWarehouse.Enabled = true;
                lciDestinationLocation.Enabled = true;
                lciSourceWarehouseBtn.Enabled = true;
                lciSourceWarehouseBtn.Enabled = true;
            }
            else if (_typeID == 1 || _typeID == 31 || _typeID == 34)
            {
                lciDestinationWarehouse.Enabled = false;
                lciDestinationLocation.Enabled = false;
                lciSourceWarehouseBtn.Enabled = true;
                lciSourceWarehouseBtn.Enabled = true;
            }
            else if (_typeID == 32 || _typeID == 35)
            {
                lciDestinationWarehouse.Enabled = true;
                lciDestinationLocation.Enabled = true;
                lciSourceWarehouseBtn.Enabled = false;
                lciSourceWarehouseBtn.Enabled = false;
            }

            if (_typeID == 1 || _typeID == 31 || _typeID == 33 || _typeID == 32 || _typeID == 35)
            {
                lciCustomerBtn.Enabled = true;
                lciCustomerBtn.Enabled = true;
            }
            else if (_typeID == 3)
            {
                lciCustomerBtn.Enabled = false;
                lciCustomerBtn.Enabled = false;
            }
        }
        /// <summary>
        /// Stores the full customer for the requests and shows its name. Single-party types enable
        /// Next at once; 33 also needs a destination location id other than -1; type 3 does not
        /// enable Next here and relies on the location handler.
        /// </summary>
        private void beCustomer_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchCustomer sc = new SearchCustomer(_settings, "", 1))
            {
                if (sc.ShowDialog(this) == DialogResult.OK)
                {
                    _customer = sc._selectedCustomer;
                    beCustomer.Text = sc._selectedCustomer.name;
                    if(_typeID == 1 || _typeID == 31 || _typeID == 34 || _typeID == 32 || _typeID == 35)
                    {
                        this.wizPageDocumentHead.AllowNext = true;
                    }
                    else if (_typeID == 33 && _destinationLocationId != -1)
                    {
                        this.wizPageDocumentHead.AllowNext = true;
                    }
                }
            }
        }

        /// <summary>
        /// Captures the free-field texts only now, on commit, and jumps straight to the create
        /// page, skipping the picking positions page.
        /// </summary>
        private void wizPageDocumentHead_PageCommit(object sender, EventArgs e)
        {
            _freeField1 = this.teFreeField1.Text;
            _freeField2 = this.teFreeField2.Text;
            wizardNewDocument.SelectedPage = wizPageCreateDocument;
        }
        /// <summary>
        /// Clears every head-page editor and selection so that changing the type after going back
        /// starts from empty; with stock rows, the source warehouse comes from the first stock row
        /// (empty if its name is null) and its picker is locked.
        /// </summary>
        private void wizPageDocumentType_PageCommit(object sender, EventArgs e)
        {
            this.wizPageDocumentHead.AllowNext = false;
            beSourceWarehouse.Text      = "";
            beDestinationWarehouse.Text = "";
            beDestinationLocation.Text  = "";
            beCustomer.Text = "";
            this.teFreeField1.Text = "";
            this.teFreeField2.Text = "";
            this._sourceLocationId = -1;
            this._sourceLocationName = "";
            this._sourceLocationCode = "";
            this._sourceWarehouseId = -1;
            this._sourceWarehouseName = "";
            this._sourceWarehouseCode = "";
            this._destinationLocationId = -1;
            this._destinationLocationName = "";
            this._destinationLocationCode = "";
            this._destinationWarehouseId = -1;
            this._destinationWarehouseName = "";
            this._destinationWarehouseCode = "";
            this._customer = new Customer();
            this._freeField1 = "";
            this._freeField2 = "";
            if (_stockList != null)
            {
                beSourceWarehouse.Text = _stockList[0].Warehouse_name != null ? _stockList[0].Warehouse_name : "";
                beSourceWarehouse.Enabled = false;
            }
               
        }

        /// <summary>
        /// Posts the request; on success it builds a local DocumentHead from the response id,
        /// status and WMS number, plus form state (ERP id, type, source location, free fields,
        /// destination for 3 and 33, payer customer). On an HTTP error, an exception or a null
        /// response it returns an empty DocumentHead; only the first two set _error.
        /// </summary>
        private async Task<DocumentHead> createNewDocumentHead(RequestDocumentHead requestDocumentHead)
        {
            try
            {
                HttpResponseMessage response = await apiServiceAndroid.Client.PostAsJsonAsync("document_head/request", requestDocumentHead);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseDocumentHead responseDocumentHead = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseDocumentHead>(responseData);
                    if(responseDocumentHead != null)
                    {
                        DocumentHead documentHead = new DocumentHead
                        {
                            document_head_id = responseDocumentHead.id,
                            customer_receiver = responseDocumentHead.customer_receiver,
                            document_erp_setting_id = _erpID,
                            Status = responseDocumentHead.id_status,
                            wms_head_number = responseDocumentHead.document_wms_head,
                            document_type_id = _typeID
                        };

                        if (_stockList != null)
                        {
                            // The source location is taken from the first stock row, or from the
                            // picked source warehouse when no stock rows were given.
                            Location location_from = new Location { name = _stockList[0].Warehouse_name, code = _stockList[0].Warehouse_code };
                            documentHead.location_from = location_from;
                        }
                        else
                        {
                            Location location_from = new Location { name = _sourceWarehouseName, code = _sourceWarehouseCode };
                            documentHead.location_from = location_from;
                        }

                        if (!String.IsNullOrEmpty(_freeField1))
                        {
                            documentHead.custom_field_1 = _freeField1;
                        }
                        if (!String.IsNullOrEmpty(_freeField2))
                        {
                            documentHead.custom_field_2 = _freeField2;
                        }

                            // The destination carries the location picked on the head page; the
                            // warehouse id is not part of it.
                            if (_typeID == 3 || _typeID == 33)
                            {
                                Location location_to = new Location { 
                                    location_id = _destinationLocationId.Value, 
                                    name = _destinationLocationName, 
                                    code = _destinationLocationCode 
                                };
                                documentHead.location_to = location_to;
                            }
                        // The payer is the customer picked on the head page, or the empty Customer
                        // set by the type-page commit if none was chosen.
                        if(_typeID == 1 || _typeID == 31 || _typeID == 33 || _typeID == 34 || _typeID == 32 || _typeID == 35)
                        {
                            documentHead.customer_payer = _customer;
                        }
                        return documentHead;
                    }
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);

                    // _error keeps both the code and the detail for the finish page, while the
                    // message box shows only the code.
                    _error = errorDetail.eCode + " - " + errorDetail.eDetail;
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                _error = ex.Message;
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "createNewDocumentHead"));
            }
            return new DocumentHead();
        }

        /// <summary>
        /// Posts one position; true only on a success status with a non-null deserialized body.
        /// Failures set _error and show a message but stop nothing, so the next position is still
        /// tried.
        /// </summary>
        private async Task<bool> createNewDocumentPositions(RequestDocumentPosition requestDocumentPosition)
        {
            try
            {
                HttpResponseMessage response = await apiServiceAndroid.Client.PostAsJsonAsync("document_position/position", requestDocumentPosition);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseDocumentPositionDetail responseDocumentHead = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseDocumentPositionDetail>(responseData);
                    if (responseDocumentHead != null)
                    {
                        return true;
                    }
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);

                    _error = errorDetail.eCode + " - " + errorDetail.eDetail;
                    XtraMessageBox.Show(errorDetail.eCode);
                }
            }
            catch (Exception ex)
            {
                _error = ex.Message;
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "createNewDocumentPositions"));
            }
            return false;
        }

        /// <summary>
        /// Resolves a warehouse code to its id: the JSON body is read as a string and parsed.
        /// Example: a body of "12" gives 12. A non-numeric body makes Int32.Parse throw, which is
        /// caught here, so every failure path sets _error and ends in -1.
        /// </summary>
        private async Task<int> getWarehouseFromId( string warehouseFromCode)
        {
            try
            {
                HttpResponseMessage response = await apiServiceAndroid.Client.GetAsync(string.Format("document_head/{0}", warehouseFromCode));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    string warehouseFromId = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(responseData);
                    if (warehouseFromId != null)
                    {
                        return Int32.Parse(warehouseFromId);
                    }
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);

                    _error = errorDetail.eCode + " - " + errorDetail.eDetail;
                    XtraMessageBox.Show(errorDetail.eCode);
                    
                }
            }
            catch (Exception ex)
            {
                _error = ex.Message;
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getWarehouseFrom"));
                
            }
            // Also reached on a success status with a null body, without setting _error.
            return -1;
        }

        /// <summary>
        /// Runs the create requests on the first entry into the page, with Next disabled so the
        /// user cannot move on mid-way, then advances to the finish page however the requests
        /// ended.
        /// </summary>
        private async void wizPageCreateDocument_PageInit(object sender, EventArgs e)
        {
            
            if (!createDocumentStarted)
            {
                createDocumentStarted = true;
                this.wizPageCreateDocument.AllowNext = false;
                // Stays -1 if no code is known or the lookup fails; each branch then falls back to
                // another location id.
                int warehouseFrom = -1;
                if (_stockList != null)
                {
                    
                    warehouseFrom = await getWarehouseFromId(_stockList[0].Warehouse_code);
                }
                else if(!String.IsNullOrEmpty(_sourceWarehouseCode))
                {
                    warehouseFrom = await getWarehouseFromId(_sourceWarehouseCode);
                }

                // The document branch tests the stored kind; the picking branch below tests the
                // combo text, and both hold the same localised string.
                if (_documentOrPickingOrder == ls.GetString("CreateNewDocument_wizPageDocumentType_Document"))
                {
                    RequestDocumentHead documentHead = new RequestDocumentHead
                    {
                        worker_id = _settings.UserIdx,
                        document_erp_setting_id = _erpID
                    };

                    if (_stockList != null)
                    {
                        // Example: a lookup result of 7 sends 7; a result of -1 sends the first
                        // stock row's Location_id instead.
                        documentHead.id_location_from = (warehouseFrom != -1 ? warehouseFrom : _stockList[0].Location_id);
                    }
                    else
                    {
                        documentHead.id_location_from = warehouseFrom != -1 ? warehouseFrom : _sourceLocationId;
                    }
                    // With department set to 1, the same customer id is also sent as the
                    // department id.
                    if (_typeID == 1 || _typeID == 31 || _typeID == 33 || _typeID == 34 || _typeID == 32 || _typeID == 35)
                    {
                        documentHead.customer_id = _customer.customer_id;
                        if (_customer.department == 1)
                            documentHead.customer_department_id = _customer.customer_id;
                    }
                    // The destination warehouse id is sent only for transfer types and only if a
                    // warehouse was picked.
                    if ((_typeID == 3 || _typeID == 33) && _destinationWarehouseId != -1)
                    {
                        documentHead.id_location_to = _destinationWarehouseId;
                    }
                    if (!String.IsNullOrEmpty(_freeField1))
                    {
                        documentHead.custom_field_1 = _freeField1;
                    }
                    if (!String.IsNullOrEmpty(_freeField2))
                    {
                        documentHead.custom_field_2 = _freeField2;
                    }

                    // Awaited first because every position needs document_head_id; if the head
                    // failed, its id is the default of an empty DocumentHead.
                    _documentHead = await createNewDocumentHead(documentHead);

                    if (_stockList != null)
                    {
                        // Indices line up because _documentList was built from _stockList in
                        // order. Only ticked rows are sent, one awaited call at a time, and
                        // amount, product, serial and location come from the stock row, not from
                        // the grid.
                        for (int i = 0; i < _documentList.Count; i++)
                        {
                            if (_documentList[i].Use_document)
                            {
                                RequestDocumentPosition documentPosition = new RequestDocumentPosition
                                {
                                    id_worker = _settings.UserIdx,
                                    new_amount = _stockList[i].Amount,
                                    id_document_head = _documentHead.document_head_id,
                                    id_product = _stockList[i].Product_id,
                                    id_location_from = _stockList[i].Location_id,
                                    serial = _stockList[i].Serial,
                                    serial_due_date_dt = _stockList[i].Serial_due_date
                                };
                                // Every position gets the same destination location picked on the
                                // head page.
                                if ((_typeID == 3 || _typeID == 33) && _destinationLocationId != -1)
                                {
                                    documentPosition.id_location_to = _destinationLocationId;
                                }

                                await createNewDocumentPositions(documentPosition);
                            }
                        }
                    }
                }
                else if (cbeDocumentOrPickingOrder.Text.Equals(ls.GetString("CreateNewDocument_wizPageDocumentType_PickingOrder")))
                {
                    // The picking head is created on the server first; the object it returns is
                    // filled below and sent back as an update.
                    RequestInsertPickingHead pickingHeadRequest = new RequestInsertPickingHead()
                    {
                        Id_worker = _settings.UserIdx,
                        Id_document_erp_setting = _erpID
                    };
                    // On failure this is a new, empty PickingHead, and the steps below still run
                    // on it.
                    _pickingHead = await insertPickingHead(pickingHeadRequest);
                    _pickingHead.Id_document_erp_setting = _erpID;

                    if (_stockList != null)
                    {
                        // Same fallback as the document branch: the resolved warehouse id, or else
                        // the first stock row's location or the picked source location.
                        _pickingHead.location_from_id = warehouseFrom != -1 ? warehouseFrom : _stockList[0].Location_id;
                    }
                    else
                    {
                        _pickingHead.location_from_id = warehouseFrom != -1 ? warehouseFrom : _sourceLocationId;
                    }
                    _pickingHead.customer_receiver = _customer;
                    this._pickingHead.id_status = EnumStatus.ACTIVE_DOCUMENT;
                    if (!String.IsNullOrEmpty(_freeField1))
                    {
                        _pickingHead.Custom_field_1 = _freeField1;
                        // A date is stamped with the local time only when its free field has text.
                        _pickingHead.Custom_field_date_1 = DateTime.Now;
                    }
                    if (!String.IsNullOrEmpty(_freeField2))
                    {
                        _pickingHead.Custom_field_2 = _freeField2;
                        _pickingHead.Custom_field_date_2 = DateTime.Now;
                    }
                    if ((_typeID == 3 || _typeID == 33 || _typeID == 32 || _typeID == 35) )
                    {
                        _pickingHead.location_to_id = _destinationLocationId;
                    }
                    // Types 32 and 35 clear the source after it was set above, so they carry a
                    // destination only.
                    if(_typeID == 32 || _typeID == 35)
                    {
                        _pickingHead.location_from_id = null;
                    }
                    BindingList<PickingPosition> positionList = new BindingList<PickingPosition>();
                    // ERP position numbers count only ticked rows; example: rows ticked yes, no,
                    // yes get numbers 1 and 2.
                    int counter = 1;
                    if(_stockList != null)
                    {
                        for (int i = 0; i < _stockList.Count; i++)
                        {
                            if (_documentList[i].Use_document)
                            {
                                PickingPosition pickingPosition = new PickingPosition()
                                {
                                    Erp_document_number = _pickingHead.erp_head,
                                    Erp_position_number = counter,
                                    Id_picking_head = _pickingHead.picking_head_id
                                };
                                if (_stockList != null)
                                {
                                    pickingPosition.Location_from_id = _stockList[i].Location_id;
                                }
                                else
                                {
                                    pickingPosition.Location_from_id = _sourceLocationId;
                                }
                                if (_typeID == 3 || _typeID == 33)
                                {
                                    pickingPosition.Location_to_id = _destinationLocationId;
                                }
                                // Only the product id is set; the rest of the product is left to
                                // the server.
                                Product product = new Product()
                                {
                                    product_id = _stockList[i].Product_id
                                };
                                pickingPosition.Product = product;

                                BindingList<PickingPositionDetail> pickingPositionDetailList = new BindingList<PickingPositionDetail>();

                                // One detail per position, expecting the full stock amount of that
                                // row.
                                PickingPositionDetail pickingPositionDetail = new PickingPositionDetail()
                                {
                                    Expected_amount = _stockList[i].Amount
                                };
                                pickingPositionDetailList.Add(pickingPositionDetail);
                                pickingPosition.PositionDetailsDataList = pickingPositionDetailList;
                                positionList.Add(pickingPosition);
                                counter++;
                            }
                        }
                    }
                    _pickingHead.documentPositionList = positionList;
                    // The update is awaited, so the wizard moves to the finish page only after it
                    // completes, and a failure there sets _error.
                    await updatePickingHead(_pickingHead);
                }
                // Reached whether the requests succeeded or not; the finish page reads _error to
                // tell which happened.
                this.wizPageCreateDocument.AllowNext = true;
                wizardNewDocument.SetNextPage();
            }
        }

        /// <summary>
        /// The text box is disabled so it cannot be edited, and its back colour is set to white so
        /// the message stays easy to read.
        /// </summary>
        private void wizPageFinish_PageInit(object sender, EventArgs e)
        {
            txtFinish.Enabled = false;
            txtFinish.BackColor = Color.White;
            if (String.IsNullOrEmpty(_error))
            {
                wizPageFinish.Text = ls.GetString("CreateNewDocument_wizPageFinish_Title_success");
                txtFinish.Text = ls.GetString("CreateNewDocument_wizPageFinish_sucess");
            }
            else
            {
                wizPageFinish.Text = ls.GetString("CreateNewDocument_wizPageFinish_Title_error");
                // The localised error prefix is followed by the last stored error text.
                txtFinish.Text = ls.GetString("CreateNewDocument_wizPageFinish_error")+_error;
            }
        }

        /// <summary>
        /// Only the document branch asks whether to close the new head now; Yes sends the close
        /// request and waits for it, and Cancel shows a note about closing it on the terminal. Both
        /// kinds then close the form with OK.
        /// </summary>
        private async void wizPageFinish_PageCommit(object sender, EventArgs e)
        {
            if (_documentOrPickingOrder == ls.GetString("CreateNewDocument_wizPageDocumentType_Document"))
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs
                {
                    Caption = "",
                    Text = ls.GetString("CreateNewDocument_wizPageFinish_close_document"),
                    Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }
                };
                if (XtraMessageBox.Show(args) == System.Windows.Forms.DialogResult.Yes)
                {
                    await closeDocumentHead(_settings.UserIdx, _documentHead.document_head_id);
                }
                else
                {
                    XtraMessageBox.Show(ls.GetString("CreateNewDocument_wizPageFinish_close_document_on_terminal"), "", MessageBoxButtons.OK);
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Calls the close endpoint with the worker and head ids in the path; true only when the
        /// body deserializes to true. A body of false returns false without setting _error.
        /// </summary>
        private async Task<bool> closeDocumentHead(int workerId, int DocumentHeadId)
        {
            try
            {
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(string.Format("document_head/{0}/{1}", workerId.ToString(), DocumentHeadId.ToString()));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    Boolean closeDocumentHead = Newtonsoft.Json.JsonConvert.DeserializeObject<Boolean>(responseData);
                    if (closeDocumentHead)
                    {
                        return true;
                    }
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);

                    _error = errorDetail.eCode + " - " + errorDetail.eDetail;
                    XtraMessageBox.Show(errorDetail.eCode);
                    
                }
            }
            catch (Exception ex)
            {
                _error = ex.Message;
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "closeDocumentHead"));
                
            }
            return false;
        }

        /// <summary>
        /// Shows the AppStarting cursor during the call and restores the default cursor on each
        /// path. The head is serialized first, so PostAsJsonAsync sends that JSON text as a JSON
        /// string value. The result is the boolean from the body, or false on any failure.
        /// </summary>
        private async Task<bool> updatePickingHead(PickingHead pickingHead)
        {
            bool success = false;
            try
            {
                Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("picking/update", JsonConvert.SerializeObject(pickingHead));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    success = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(responseData);
                    Cursor = Cursors.Default;
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    _error = errorDetail.eCode + " - " + errorDetail.eDetail;

                    XtraMessageBox.Show(errorDetail.eCode);
                    
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                _error = ex.Message;
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "updatePickingHead"));
                
                Cursor = Cursors.Default;
            }
            return success;
        }

        /// <summary>
        /// Creates a picking head from the worker and ERP setting and returns the server's object;
        /// HTTP errors and exceptions set _error and return an empty PickingHead.
        /// </summary>
        private async Task<PickingHead> insertPickingHead(RequestInsertPickingHead insertPickingHead)
        {
            try
            {
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("picking/new", insertPickingHead);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<PickingHead>(responseData);
                }
                else
                {
                    ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = exceptionDeserializer.getErrorDetail(response);
                    _error = errorDetail.eCode + " - " + errorDetail.eDetail;

                    XtraMessageBox.Show(errorDetail.eCode);
                    
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                _error = ex.Message;
                ExceptionDeserializer exceptionDeserializer = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(exceptionDeserializer.getCatchErrorDetail(ex, null, "getDocumentData"));
                
                Cursor = Cursors.Default;
            }
            return new PickingHead();
        }
        /// <summary>
        /// Picks any warehouse; its code is later resolved to an id by getWarehouseFromId on the
        /// create page, and its name and code become the document's source location.
        /// </summary>
        private void beSourceWarehouse_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchLocation sl = new SearchLocation(_settings, "", true, null, null, "", ""))
            {
                if (sl.ShowDialog(this) == DialogResult.OK)
                {
                    this._sourceWarehouseId = sl._selectedLocation.location_id;
                    this._sourceWarehouseName = sl._selectedLocation.name;
                    this._sourceWarehouseCode = sl._selectedLocation.code;
                    this.beSourceWarehouse.Text = sl._selectedLocation.name;
                }
            }
        }

        /// <summary>
        /// Limited to the picked source warehouse; stores the location id, which the create page
        /// uses only when the warehouse id lookup gives -1.
        /// </summary>
        private void beSourceLocation_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchLocation sl = new SearchLocation(_settings, "", false, _sourceWarehouseId, null, "", ""))
            {
                if (sl.ShowDialog(this) == DialogResult.OK)
                {
                    this._sourceLocationId = sl._selectedLocation.location_id;
                    this._sourceLocationName = sl._selectedLocation.name;
                    this._sourceLocationCode = sl._selectedLocation.code;
                }
            }
        }

        /// <summary>
        /// Opens the payment method search; an OK result takes no further action here.
        /// </summary>
        private void bePaymentMethod_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchPaymentMethod pm = new SearchPaymentMethod(_settings))
            {
                if (pm.ShowDialog(this) == DialogResult.OK)
                {
                    
                }
            }
        }

        /// <summary>
        /// Opens the delivery method search; an OK result takes no further action here.
        /// </summary>
        private void beDeliveryMethod_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchDeliveryMethod cm = new SearchDeliveryMethod(_settings))
            {
                if (cm.ShowDialog(this) == DialogResult.OK)
                {
                    
                }
            }
        }

        /// <summary>
        /// Refreshes the grid after a row edit is committed, so the edited values are shown again
        /// from the data source.
        /// </summary>
        private void gvPickingPosition_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {

            gcPickingPosition.RefreshDataSource();
        }

        private void RibeProduct_ItemClick(object sender, EventArgs e)
        {
        }

        private void RibeSerial_ItemClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens an unfiltered location search; the choice is not stored.
        /// </summary>
        private void RibeLocationFrom_ItemClick(object sender, EventArgs e)
        {
            using (SearchLocation sl = new SearchLocation(_settings, "", false, null, null, "", ""))
            {
                if (sl.ShowDialog(this) == DialogResult.OK)
                {
                }
            }
        }

        private void RibeLocationTo_ItemClick(object sender, EventArgs e)
        {
            using (SearchLocation sl = new SearchLocation(_settings, "", false, null, null, "", ""))
            {
                if (sl.ShowDialog(this) == DialogResult.OK)
                {
                }
            }
        }

        private void gvPickingPosition_EditFormShowing(object sender, EditFormShowingEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the whole row context menu with one delete item; the selected rows are cast to
        /// PickingData and handed to the item through its Tag.
        /// </summary>
        private void gvPickingPosition_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                var menu = e.Menu;
                menu.Items.Clear();
                int[] rowHandles = gvPickingPosition.GetSelectedRows();
                BindingList<Domain.Manager.Internal.PickingData> selPickingDataList = new BindingList<PickingData>();
                for (int i = 0; i < rowHandles.Length; i++)
                {
                    selPickingDataList.Add((Domain.Manager.Internal.PickingData)gvPickingPosition.GetRow(rowHandles[i]));
                }
                menu.Items.Add(CreateSubMenuDeleteRows(selPickingDataList));
            }
        }

        /// <summary>
        /// The Tag carries the selected rows to DeleteRowItem_Click, whose sender is this item.
        /// </summary>
        private DevExpress.Utils.Menu.DXMenuItem CreateSubMenuDeleteRows(BindingList<Domain.Manager.Internal.PickingData> selPickingDataList)
        {
            DevExpress.Utils.Menu.DXMenuItem subItem10 = new DevExpress.Utils.Menu.DXMenuItem(ls.GetString("CreateNewDocument_delete"), new EventHandler(DeleteRowItem_Click));
            subItem10.Tag = selPickingDataList;
            return subItem10;
        }
        private async void DeleteRowItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The Delete key removes the focused row of the focused view; the grid view allows row
        /// deletion.
        /// </summary>
        private void gcPickingPosition_ProcessGridKey(object sender, KeyEventArgs e)
        {
            var grid = (GridControl)sender;
            var gridView = (GridView)grid.FocusedView;
            if (e.KeyCode == Keys.Delete)
                gridView.DeleteRow(gridView.FocusedRowHandle);
        }
        #endregion Events
    }
}
