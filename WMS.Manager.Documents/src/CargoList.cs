/*
 * Drives a form that builds a cargo list and moves it through its statuses. A cargo list here is a
 * picking head with positions, and each position has details; the list is either for receiving or
 * for shipping, depending on the document type passed in. On load the form restores the grid
 * layout, fills the status and order-link look-ups, and fetches the ERP document settings. A head
 * is then created, picked through a search, or loaded after an import, and LoadPickingHead copies
 * it into the supplier, department, warehouse, note and grid controls. Edits write back into the
 * shared pickingHead object and clear changesSaved; updatePickingHead posts the whole head. A
 * status change runs several checks before it saves the head and then its status, and every
 * assignment to pickingHead reruns ModifyControlAccess.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using static WMS.Domain.IFC;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Response;
using WMS.Domain.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using System.Linq;

namespace WMS.Manager.Documents
{
    public partial class CargoList : XtraForm
    {
        #region Temp data
        private const int TEMP_PICKING_HEAD_ID = 1197;

        #endregion

        #region Constants

        /// <summary>
        /// Used as the folder part of every layout file path. For example, FormName + "\\" +
        /// "gvPosition" + ".xml" gives CargoList\gvPosition.xml.
        /// </summary>
        private const string FormName = "CargoList";

        #endregion

        #region Controls

        /// <summary>
        /// Columns of the detail view gvDetails. InitializeComponent creates them and binds them to
        /// the Id_picking_position_detail, Expected_amount and Serial fields.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colIdPickingPositionDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colExpectedAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSerial;
        #endregion

        #region Properties

        /// <summary>
        /// Head id requested from outside through showSpecificHeadId. While it is null,
        /// ParseFilterQueryForUrl leaves it out of the document query.
        /// </summary>
        private int? _currHeadId;
        /// <summary>
        /// Backing field of the loaded head. Code that writes to this field directly skips the
        /// edit-access refresh that the property setter does.
        /// </summary>
        private PickingHead _pickingHead;
        /// <summary>
        /// The current picking head, or null until one is created, found or loaded. After
        /// LoadPickingHead its documentPositionList is the same BindingList the grid is bound to,
        /// so grid edits change the head directly.
        /// </summary>
        private PickingHead pickingHead
        {
            get
            {
                return _pickingHead;
            }
            set
            {
                _pickingHead = value;
                // Every head assignment, including the null set in the constructor, re-evaluates
                // which header editors may be edited.
                ModifyControlAccess();
            }
        }
        /// <summary>
        /// Makes the supplier, department, warehouse, link-type and note editors read-only unless a
        /// head is loaded and its status is IN_MAKING_DOCUMENT. Look-up and memo editors can sit in
        /// a TextEdit list because both derive from TextEdit.
        /// </summary>
        private void ModifyControlAccess()
        {
            List<DevExpress.XtraEditors.TextEdit> controlsToModify = new List<TextEdit>()
            {
                lueSupplierAddress,
                lueSupplierCity,
                lueSupplierCode,
                lueSupplierEmail,
                lueSupplierName,
                lueSupplierPost,
                lueSupplierTax,
                lueDepartmentAddress,
                lueDepartmentCity,
                lueDepartmentCode,
                lueDepartmentEmail,
                lueDepartmentName,
                lueDepartmentPost,
                lueDepartmentTax,
                lueWarehouseCode,
                lueWarehouseName,
                lueCargoErpOrderLinkType,
                meNote,
                meInternalNote
            };
            for (int i = 0; i < controlsToModify.Count; i++)
            {
                // With no head, every editor is read-only. A head in IN_MAKING_DOCUMENT makes them
                // editable. Once the head moves to the active or closed cargo status, they are
                // read-only again.
                controlsToModify[i].Properties.ReadOnly = (pickingHead == null || !(pickingHead.id_status == (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT));
            }
        }
        private System.Drawing.Size GRID_MIN_SIZE = new System.Drawing.Size(500, 0);

        /// <summary>
        /// Clients with fixed service paths, built in the constructor. Head, position, status and
        /// stock requests in this form all go through apiServiceManager.
        /// </summary>
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceManager = null;
        private ApiService apiServiceWarehouseData = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Localised strings for the culture in the settings. Every caption and message shown by
        /// this form is fetched through it.
        /// </summary>
        private LocalisedString ls = null;

        /// <summary>
        /// Passed on unchanged to the position editor and import dialogs.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;

        //grid
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// These lists and the caption maps below are filled once, by LocaliseFormControls. The
        /// level1 entries apply to the per-position detail views set up in
        /// gvPosition_MasterRowExpanded.
        /// </summary>
        List<string> level1hiddenColumns = new List<string>();

        //grid captions
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        Dictionary<string, string> level1ColumnCaptions = new Dictionary<string, string>();
        Dictionary<string, string> customerCaptions = new Dictionary<string, string>();
        Dictionary<string, string> warehouseCaptions = new Dictionary<string, string>();

        //hidden columns grid
        List<string> customerHiddenColumns = new List<string>();
        List<string> warehouseHiddenColumns = new List<string>();

        //lookUp search 
        Customer _currentSupplier = null;
        /// <summary>
        /// The supplier, department and location shown last in the header. The Load*Data methods
        /// compare new values against these to skip reloading the same record.
        /// </summary>
        Customer _currentDepartment = null;
        Location _currentLocation = null;

        /// <summary>
        /// Data source of the grid. It starts as an empty list and is replaced by the head's own
        /// list in LoadPickingHead or ShowAddPosition. Whenever this field changes,
        /// gcCargoList.DataSource must be reassigned to match.
        /// </summary>
        private BindingList<PickingPosition> positionList = new BindingList<PickingPosition>();

        /// <summary>
        /// -1 means no document setting has been chosen yet. showSpecificHeadId presets it, the
        /// settings load selects it in the look-up, and the look-up's EditValueChanged handler
        /// overwrites it.
        /// </summary>
        private int _currDocumentErpSetting = -1;
        /// <summary>
        /// Chooses receiving or shipping behaviour in several places. It decides the form title,
        /// which customer type is searched, which location field the warehouse fills, and which
        /// location is required before activation.
        /// </summary>
        private EnumDocumentType _listDocType = EnumDocumentType.RECEIVING_CARGO_LIST;

        /// <summary>
        /// Set to false by any header or position edit. A successful save or a fresh
        /// LoadPickingHead sets it back to true. Leaving IN_MAKING_DOCUMENT is refused while it is
        /// false.
        /// </summary>
        private bool changesSaved = true;
        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters here. ls must exist before LocaliseFormControls runs, and
        /// InitializeComponent must create the controls before their captions are set. Setting
        /// pickingHead to null at the end locks the header editors until a head is loaded.
        /// </summary>
        public CargoList(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, EnumDocumentType listDocType)
        {
            _listDocType = listDocType;
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // Built from the culture info in the settings, before any caption is set.
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();

            // Each client is tied to one service base path. The document-setting service gets its
            // own client inside getReceiveDocumentErpSettingsAsync.
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceWarehouseData = new ApiService(_settings, "/ManagerWarehouseApi.svc/");

            LocaliseFormControls();

            pickingHead = null;
        }

        /// <summary>
        /// Runs InitGrid when the form loads. The settings request that InitGrid starts finishes
        /// asynchronously, after this handler has returned.
        /// </summary>
        private void CargoList_Load(object sender, EventArgs e)
        {
            InitGrid();
        }


        /// <summary>
        /// Records the document setting and head to open. Both ids must be positive; otherwise the
        /// call is ignored and the previous values stay. Called before load, it makes the settings
        /// look-up select this setting. btnImport_Click calls it before building the document
        /// query.
        /// </summary>
        public void showSpecificHeadId(int documentErpSettingId, int headId)
        {
            if (documentErpSettingId > 0 && headId > 0)
            {
                _currDocumentErpSetting = documentErpSettingId;
                _currHeadId = headId;
            }
        }

        #region Grid Initialization

        /// <summary>
        /// Restores the saved layout against an empty typed source, then binds positionList and
        /// applies captions and hidden columns. getReceiveDocumentErpSettingsAsync is async void,
        /// so InitGrid returns before the settings arrive.
        /// </summary>
        private void InitGrid()
        {
            RestoreGridLayout();

            gcCargoList.DataSource = positionList;
            // For example, CargoList\gvPosition.xml holds the column layout that
            // RenameAndHideColumns reads and applies.
            string colLayoutPath = FormName + "\\" + gvPosition.Name + ".xml";
            new GridLocalisation().RenameAndHideColumns(gvPosition, columnCaptions, hiddenColumns, colLayoutPath);

            LoadStatusValues();
            LoadCargoErpOrderLinkType();

            getReceiveDocumentErpSettingsAsync();
        }

        private void RestoreGridLayout()
        {
            // ForceInitialize plus a typed empty List<PickingPosition> give the grid its
            // PickingPosition columns before the saved layout file is applied to them.
            gcCargoList.ForceInitialize();

            gcCargoList.DataSource = new List<PickingPosition>();

            new GridLocalisation().InitGrid(gcCargoList, FormName, gcCargoList.Name + ".xml");

        }
        #endregion

        #region Grid LookUpEditor Init and Save

        //EVENT handler for GridLookUpEdit Popup to read and apply changes to grid columns before it is shown
        private void RepositoryItemGridLookUpEdit_Popup(object sender, EventArgs e)
        {
            // Reapplies the popup grid's saved layout each time it opens. The file is keyed by the
            // editor's name, e.g. CargoList\<editor name>.xml.
            if (sender != null && sender is DevExpress.XtraEditors.GridLookUpEdit)
            {
                DevExpress.XtraEditors.GridLookUpEdit tmpGridLookUpEdit = (DevExpress.XtraEditors.GridLookUpEdit)sender;

                new GridLocalisation().InitGrid(tmpGridLookUpEdit, FormName, tmpGridLookUpEdit.Name + ".xml");
            }
        }

        //EVENT handler for GridLookUpEdit CloseUp, to read changes transformations on grid columns
        private void lue_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (sender != null && sender is DevExpress.XtraEditors.GridLookUpEdit)
            {
                DevExpress.XtraEditors.GridLookUpEdit tmpGridLookUpEdit = (DevExpress.XtraEditors.GridLookUpEdit)sender;

                // Saves the popup grid's layout on close, so the next Popup restores any column
                // changes the user made.
                new GridLocalisation().SaveGrid(tmpGridLookUpEdit, FormName, tmpGridLookUpEdit.Name + ".xml");
            }
        }
        #endregion

        /// <summary>
        /// Fills the status look-up with three statuses keyed by their int value, with the
        /// localised text as the display member.
        /// </summary>
        private void LoadStatusValues()
        {

            Dictionary<int, string> dictionary = new Dictionary<int, string>();

            dictionary.Add((int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT, ls.GetString("Status_IN_MAKING_DOCUMENT"));
            dictionary.Add((int)PICKING_HEAD_STATUS.CARGO_ACTIVE_DOCUMENT, ls.GetString("Status_Cargo_ACTIVE_DOCUMENT"));
            dictionary.Add((int)PICKING_HEAD_STATUS.CARGO_CLOSED_DOCUMENT, ls.GetString("Status_Cargo_CLOSED_DOCUMENT"));

            lueStatus.Properties.DataSource = dictionary;
            lueStatus.Properties.PopulateColumns();
            lueStatus.Properties.ForceInitialize();
            // Setting the value fires EditValueChanging, but with no head loaded that handler does
            // nothing, in either permission branch.
            lueStatus.EditValue = (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT;
        }

        /// <summary>
        /// Fills the order-link look-up with its two values and defaults to FIFO linking.
        /// LoadPickingHead replaces the default with the head's value, and updatePickingHead writes
        /// it back to the head.
        /// </summary>
        private void LoadCargoErpOrderLinkType()
        {
            Dictionary<int, string> cargoErpOrderLinkTypeDictionary = new Dictionary<int, string>();

            cargoErpOrderLinkTypeDictionary.Add((int)CARGO_ERP_ORDER_LINK_TYPE.CARGO_LIST_UNIT_LINKED_WITH_FIFO_ORDER, ls.GetString("CARGO_ERP_ORDER_LINK_TYPE_FIFO"));
            cargoErpOrderLinkTypeDictionary.Add((int)CARGO_ERP_ORDER_LINK_TYPE.CARGO_LIST_UNIT_LINKED_WITH_SPECIFIC_ORDER_POSITION, ls.GetString("CARGO_ERP_ORDER_LINK_TYPE_FIX_ORDER_WITH_POSITION"));

            lueCargoErpOrderLinkType.Properties.DataSource = cargoErpOrderLinkTypeDictionary;
            lueCargoErpOrderLinkType.Properties.PopulateColumns();
            lueCargoErpOrderLinkType.Properties.ForceInitialize();
            lueCargoErpOrderLinkType.EditValue = (int)CARGO_ERP_ORDER_LINK_TYPE.CARGO_LIST_UNIT_LINKED_WITH_FIFO_ORDER;
        }

        /// <summary>
        /// Builds a query string from a list of conditions. With the single fixed condition the
        /// result is ?isSupplier=true; the empty-string branch applies only when no condition is
        /// added.
        /// </summary>
        string ParseCustomerFilterQueryForUrl()
        {
            List<string> conditions = new List<string>();

            conditions.Add($"isSupplier=true");

            if (conditions.Count > 0)
                return "?" + String.Join("&", conditions);
            else
                return "";
        }

        #region API methods
        /// <summary>
        /// Loads the ERP document settings for the list type and fills lueDocumentErpSetting.
        /// Selecting a value fires lueDocumentErpSetting_EditValueChanged, which stores it in
        /// _currDocumentErpSetting. On an HTTP error the form closes before the error code is
        /// shown.
        /// </summary>
        private async void getReceiveDocumentErpSettingsAsync()
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                // Shipping lists request shipping-list settings; receiving lists request
                // cargo-list settings. Both ask only for picking-order documents.
                int documentTypeSelector = _listDocType == EnumDocumentType.SHIPPING_CARGO_LIST ? EnumDocumentTypeSelector.SHIPPING_LIST : EnumDocumentTypeSelector.CARGO_LIST;
                // A new client for the document-setting service is built just for this request.
                HttpResponseMessage response = await new ApiService(_settings, "/ManagerDocumentSettingApi.svc/").Client.GetAsync(String.Format("documents/list/search?documentTypeSelector={0}&showOnlyPickingOrders={1}", documentTypeSelector, "True"));
                if (response.IsSuccessStatusCode)
                {

                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<WMS.Domain.Manager.Internal.Document> receiveDocuments = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.Document>>(responseData);

                    if (receiveDocuments != null)
                    {
                        lueDocumentErpSetting.Properties.DataSource = receiveDocuments;
                        lueDocumentErpSetting.Properties.DisplayMember = "title";
                        lueDocumentErpSetting.Properties.ValueMember = "erp_setting_id";
                        // Columns are appended, not replaced. This method runs once, from
                        // InitGrid.
                        lueDocumentErpSetting.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("erp_document_type", ls.GetString("Documents_ERP_DOCUMENT_TYPE")));
                        lueDocumentErpSetting.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("title", ls.GetString("Documents_TITLE")));

                        if (receiveDocuments.Count > 0)
                        {
                            // A setting preset by showSpecificHeadId takes priority; otherwise the
                            // first returned document is selected. With an empty list nothing is
                            // selected and _currDocumentErpSetting keeps its value.
                            if (_currDocumentErpSetting != -1)
                            {
                                lueDocumentErpSetting.EditValue = _currDocumentErpSetting;
                            }
                            else
                            {
                                lueDocumentErpSetting.EditValue = receiveDocuments[0].erp_setting_id;
                            }
                        }

                    }
                    else
                    {
                        lueDocumentErpSetting.Properties.DataSource = null;
                    }

                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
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
        #endregion

        /// <summary>
        /// Shows a supplier (or, for shipping lists, a customer) in the header and stores it as the
        /// head's customer_receiver. Nothing happens when the new and current values are both null,
        /// or when both have the same customer_id; for example, picking customer 42 while 42 is
        /// shown leaves changesSaved untouched. Passing null while one is shown clears the fields
        /// and the head's customer.
        /// </summary>
        private void LoadSupplierData(Customer supplier)
        {
            if (supplier == null && _currentSupplier == null)
                return;

            if (_currentSupplier == null || supplier == null || _currentSupplier.customer_id != supplier.customer_id)
            {
                _currentSupplier = supplier;

                lueSupplierCode.Text = _currentSupplier != null ? _currentSupplier.erp_code : "";
                lueSupplierName.Text = _currentSupplier != null ? _currentSupplier.name : "";
                lueSupplierAddress.Text = _currentSupplier != null ? _currentSupplier.address : "";
                // The post field is always cleared; no value from the customer is put into it.
                lueSupplierPost.Text = "";
                lueSupplierCity.Text = _currentSupplier != null ? _currentSupplier.city : "";
                lueSupplierTax.Text = _currentSupplier != null ? _currentSupplier.tax_number : "";
                lueSupplierEmail.Text = _currentSupplier != null ? _currentSupplier.email : "";
                // Before a head exists, only the display changes. A later LoadPickingHead replaces
                // the display with the head's own customer.
                if (pickingHead != null)
                {
                    pickingHead.customer_receiver = _currentSupplier;
                    changesSaved = false;
                }
            }
        }


        /// <summary>
        /// Applies the same rules as LoadSupplierData to the department fields and the head's
        /// customer_department.
        /// </summary>
        private void LoadDepartmentData(Customer department)
        {
            if (department == null && _currentDepartment == null)
                return;

            if (_currentDepartment == null || department == null || _currentDepartment.customer_id != department.customer_id)
            {
                _currentDepartment = department;

                lueDepartmentCode.Text = _currentDepartment != null ? _currentDepartment.erp_code : "";
                lueDepartmentName.Text = _currentDepartment != null ? _currentDepartment.name : "";
                lueDepartmentAddress.Text = _currentDepartment != null ? _currentDepartment.address : "";
                lueDepartmentPost.Text = "";
                lueDepartmentCity.Text =  _currentDepartment != null ? _currentDepartment.city : "";
                lueDepartmentTax.Text = _currentDepartment != null ? _currentDepartment.tax_number : "";
                lueDepartmentEmail.Text = _currentDepartment != null ? _currentDepartment.email : "";
                if (pickingHead != null)
                {
                    pickingHead.customer_department = _currentDepartment;
                    changesSaved = false;
                }
            }
        }

        /// <summary>
        /// Shows a location in the warehouse fields and writes it to the head: location_from for
        /// shipping lists, location_to otherwise. When the incoming and current values are both
        /// null, the fields are blanked and the head is left untouched.
        /// </summary>
        private void LoadWarehouseData(Location location)
        {
            if (location == null && _currentLocation == null)
            {
                lueWarehouseCode.Text = "";
                lueWarehouseName.Text = "";
                return;
            }
                
            // Also reloads when the id is unchanged but both fields are empty, so the same
            // location can be shown again after the fields were blanked. For example, with current
            // 7 and incoming 7, filled fields are left alone; empty fields are refilled, and
            // changesSaved becomes false if a head is loaded.
            if (_currentLocation == null || location == null || _currentLocation.location_id != location.location_id || (string.IsNullOrEmpty(lueWarehouseCode.Text) && string.IsNullOrEmpty(lueWarehouseName.Text)))
            {
                _currentLocation = location;

                lueWarehouseCode.Text = _currentLocation != null ? _currentLocation.code : "";
                lueWarehouseName.Text = _currentLocation != null ? _currentLocation.name : "";
                if (pickingHead != null)
                {
                    if (_listDocType == EnumDocumentType.SHIPPING_CARGO_LIST)
                    {
                        // Only the id and name are written to the head; the location code is used
                        // for display alone.
                        pickingHead.location_from_id = _currentLocation == null ? null : (int?)_currentLocation.location_id;
                        pickingHead.location_from_name = _currentLocation != null ? _currentLocation.name : null;
                    } else
                    {
                        pickingHead.location_to_id = _currentLocation == null ? null : (int?)_currentLocation.location_id;
                        pickingHead.location_to_name = _currentLocation != null ? _currentLocation.name : null;
                    }
                    changesSaved = false;
                }
            }
        }

        /// <summary>
        /// Copies the whole head into the form, so pickingHead must be non-null. The Load*Data
        /// calls may mark the form unsaved, so changesSaved is set back to true at the end.
        /// </summary>
        private void LoadPickingHead()
        {
            LoadSupplierData(pickingHead.customer_receiver);
            LoadDepartmentData(pickingHead.customer_department);
            // When both locations are set, the one matching the list type is shown.
            if (pickingHead.location_from_id != null && (_listDocType == EnumDocumentType.SHIPPING_CARGO_LIST || pickingHead.location_to_id == null))
            {
                LoadWarehouseData(new Location()
                {
                    name = pickingHead.location_from_name,
                    location_id = (int)pickingHead.location_from_id,
                    code = pickingHead.location_from_code
                });
            }
            else if (pickingHead.location_to_id != null)
            {
                // Reached when a destination is set and the source is either missing or not the
                // one wanted. For example, a shipping list with only location_to_id shows that
                // destination.
                LoadWarehouseData(new Location()
                {
                    name = pickingHead.location_to_name,
                    location_id = (int)pickingHead.location_to_id,
                    code = pickingHead.location_to_code
                });
            }
            else
            {
                // Neither location is set. Passing null clears any location left on screen from a
                // previous head.
                LoadWarehouseData(null);
            }
            // Setting the status editor fires EditValueChanging. Because the new value equals the
            // head's status, that handler ignores it.
            lueStatus.EditValue = pickingHead.id_status;
            dtCreationDate.EditValue = pickingHead.insert_date;
            // A missing link type becomes 0 through GetValueOrDefault.
            lueCargoErpOrderLinkType.EditValue = pickingHead.cargo_erp_order_link_type.GetValueOrDefault();
            meNote.Text = pickingHead.note;
            meInternalNote.Text = pickingHead.internal_note;
            // The grid is bound to the head's own list, so grid edits, adds and deletes act on the
            // head. When the head has no list, the grid source becomes null until ShowAddPosition
            // creates one.
            positionList = pickingHead.documentPositionList;
            gcCargoList.DataSource = positionList;
            gcCargoList.RefreshDataSource();
            changesSaved = true;
        }

        /// <summary>
        /// A position with a non-empty Import_code counts as unresolved; gvPosition_RowStyle uses
        /// the same test to colour rows orange. A null head, list or item counts as resolved.
        /// </summary>
        private bool containsUnresolvedProduct(PickingHead head)
        {
            if (head != null && head.documentPositionList != null)
            {
                foreach (var item in head.documentPositionList)
                {
                    if (item != null && !string.IsNullOrEmpty(item.Import_code))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears every Import_code in place once the user accepts activation with unresolved
        /// products. The rows then lose their orange highlight on the next repaint.
        /// </summary>
        private void clearImportCode(PickingHead head)
        {
            if (head != null && head.documentPositionList != null)
            {
                foreach (var item in head.documentPositionList)
                {
                    if (item != null)
                        item.Import_code = null;
                }
            }
        }
        #endregion

        #region Localization

        /// <summary>
        /// Sets every caption from ls and switches the title and supplier group caption for
        /// shipping lists. It then fills the grid caption and hidden-column maps. Those maps use
        /// Dictionary.Add, which throws on a duplicate key, so this method runs once, from the
        /// constructor.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("CargoList_FormTitle");
            if (_listDocType == EnumDocumentType.SHIPPING_CARGO_LIST)
            {
                Text = ls.GetString("CargoList_FormTitle_Shipping");
            }
            lciStatus.Text = ls.GetString("CargoList_lciStatus");
            lciDocumentErpSetting.Text = ls.GetString("CargoList_lciDocumentErpSetting");

            lciCreationDate.Text = ls.GetString("CargoList_lciCreationDate");

            lciSupplierCode.Text = ls.GetString("CargoList_lciSupplierCode");
            lciSupplierName.Text = ls.GetString("CargoList_lciSupplierName");

            lciSupplierAddress.Text = ls.GetString("CargoList_lciSupplierAddress");
            lciSupplierPost.Text = ls.GetString("CargoList_lciSupplierPost");

            lciSupplierTax.Text = ls.GetString("CargoList_lciSupplierTax");
            lciSupplierEmail.Text = ls.GetString("CargoList_lciSupplierEmail");

            lciDepartmentCode.Text = ls.GetString("CargoList_lciDepartmentCode");
            lciDepartmentName.Text = ls.GetString("CargoList_lciDepartmentName");

            lciDepartmentAddress.Text = ls.GetString("CargoList_lciDepartmentAddress");
            lciDepartmentPost.Text = ls.GetString("CargoList_lciDepartmentPost");

            lciDepartmentTax.Text = ls.GetString("CargoList_lciDepartmentTax");
            lciDepartmentEmail.Text = ls.GetString("CargoList_lciDepartmentEmail");

            lciWarehouseCode.Text = ls.GetString("CargoList_lciWarehouseCode");
            lciWarehouseName.Text = ls.GetString("CargoList_lciWarehouseName");
            lciNote.Text = ls.GetString("CargoList_lciNote");
            lciInternalNote.Text = ls.GetString("CargoList_lciInternalNote");
            gpcDocument.Text = ls.GetString("CargoList_gpcDocument");
            gpcSupplier.Text = ls.GetString("CargoList_gpcSupplier");
            if (_listDocType == EnumDocumentType.SHIPPING_CARGO_LIST)
            {
                // Shipping lists deal with customers, which matches the customer type searched in
                // SupplierSearch_ButtonPressed.
                gpcSupplier.Text = ls.GetString("Customer");
            }
            gpcDepartment.Text = ls.GetString("CargoList_gpcDepartment");
            gpcWarehouse.Text = ls.GetString("CargoList_gpcWarehouse");
            gpcNote.Text = ls.GetString("CargoList_gpcNote");
            lciCargoErpOrderLinkType.Text = ls.GetString("CargoList_lciCargoErpOrderLinkType");

            btnImport.Text = ls.GetString("CargoList_btnImport");
            SetColumnCaptions();
            SetHiddenColumns();
        }
        #endregion
        #region Grid Columns Config

        /// <summary>
        /// Caption maps keyed by upper-case field names, with dotted keys such as PRODUCT.CODE for
        /// nested product fields. columnCaptions serves gvPosition, and level1ColumnCaptions serves
        /// the detail views.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID_PICKING_POSITION", ls.GetString("PickingPosition_ID_PICKING_POSITION"));
            columnCaptions.Add("ERP_POSITION_NUMBER", ls.GetString("PickingPosition_ERP_POSITION_NUMBER"));
            columnCaptions.Add("ERP_DOCUMENT_NUMBER", ls.GetString("PickingPosition_ERP_DOCUMENT_NUMBER"));
            columnCaptions.Add("ID_PICKING_HEAD", ls.GetString("PickingPosition_ID_PICKING_HEAD"));
            columnCaptions.Add("PRODUCT", ls.GetString("PickingPosition_PRODUCT"));

            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("PickingPosition_EXPECTED_AMOUNT"));
            columnCaptions.Add("IMPORT_CODE", ls.GetString("PickingPosition_IMPORT_CODE"));

            columnCaptions.Add("PRODUCT_CODE", ls.GetString("PickingPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("PickingPosition_PRODUCT_NAME"));
            columnCaptions.Add("PRODUCT.CODE", ls.GetString("DocumentPosition_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT.DESCRIPTION", ls.GetString("DocumentPosition_PRODUCT_DESCRIPTION"));
            columnCaptions.Add("PRODUCT.UNIT_OF_MEASURE_SHORT_CODE", ls.GetString("DocumentPosition_PRODUCT_UNIT_OF_MEASURE_SHORT_CODE"));
            columnCaptions.Add("PRODUCT_DEFAULT_BARCODE", ls.GetString("DocumentPosition_PRODUCT_PRODUCT_BARCODE_BARCODE"));

            columnCaptions.Add("ALLOW_PARTIAL", ls.GetString("DocumentPosition_ALLOW_PARTIAL"));
            columnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("DocumentPosition_AVAILABLE_AMOUNT"));
            columnCaptions.Add("CONFIRMED", ls.GetString("DocumentPosition_CONFIRMED"));
            columnCaptions.Add("ORDERED_AMOUNT", ls.GetString("DocumentPosition_ORDERED_AMOUNT"));
            columnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("DocumentPosition_PROCESSED_AMOUNT"));
            columnCaptions.Add("NOTE", ls.GetString("Column_NOTE"));
            columnCaptions.Add("INTERNAL_NOTE", ls.GetString("Column_INTERNAL_NOTE"));
            columnCaptions.Add("LOCATION_FROM", ls.GetString("Column_LOCATION_FROM"));
            columnCaptions.Add("LOCATION_TO", ls.GetString("Column_LOCATION_TO"));

            level1ColumnCaptions.Add("ID_PICKING_POSITION_DETAIL", ls.GetString("PickingPositionDetail_ID_PICKING_POSITION_DETAIL"));
            level1ColumnCaptions.Add("ID_PICKING_POSITION", ls.GetString("PickingPositionDetail_ID_PICKING_POSITION"));
            level1ColumnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("PickingPositionDetail_EXPECTED_AMOUNT"));
            level1ColumnCaptions.Add("SERIAL", ls.GetString("PickingPositionDetail_SERIAL"));
            level1ColumnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("PickingPositionDetail_SERIAL_DUE_DATE"));
            level1ColumnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("DocumentPositionLevel1_AVAILABLE_AMOUNT"));
            level1ColumnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("DocumentPositionLevel1_PROCESSED_AMOUNT"));
            level1ColumnCaptions.Add("ORDERED_AMOUNT", ls.GetString("DocumentPositionLevel1_ORDERED_AMOUNT"));

            // Caption sets for customer and location grids are filled here, next to the position
            // grid maps.
            customerCaptions.Add("ERP_CODE", ls.GetString("COLUMN_Customer_ERP_CODE"));
            customerCaptions.Add("NAME", ls.GetString("Column_CUSTOMER_NAME"));
            customerCaptions.Add("ADDRESS", ls.GetString("COLUMN_Customer_ADDRESS"));
            customerCaptions.Add("CITY", ls.GetString("COLUMN_Customer_CITY"));
            customerCaptions.Add("COUNTRY", ls.GetString("COLUMN_Customer_COUNTRY"));
            customerCaptions.Add("EMAIL", ls.GetString("COLUMN_Customer_EMAIL"));
            customerCaptions.Add("TAX_NUMBER", ls.GetString("COLUMN_Customer_TAX_NUMBER"));

            warehouseCaptions.Add("CODE", ls.GetString("COLUMN_Location_CODE"));
            warehouseCaptions.Add("NAME", ls.GetString("COLUMN_Location_NAME"));
            warehouseCaptions.Add("ALTERNATE_CODE", ls.GetString("COLUMN_Location_ALTERNATE_CODE"));
        }


        /// <summary>
        /// Columns hidden in the position grid. In detail views, ID_PICKING_POSITION_DETAIL is the
        /// only hidden column.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("POSITION_ID");
            hiddenColumns.Add("ID_DOCUMENT_HEAD");
            hiddenColumns.Add("ID_PICKING_POSITION");
            hiddenColumns.Add("CONFIRMED");
            hiddenColumns.Add("AVAILABLE_AMOUNT");
            hiddenColumns.Add("PROCESSED_AMOUNT");
            hiddenColumns.Add("ORDERED_AMOUNT");
            hiddenColumns.Add("ALLOW_PARTIAL");


            level1hiddenColumns.Add("ID_PICKING_POSITION_DETAIL");


            customerHiddenColumns.Add("CUSTOMER_ID");
            customerHiddenColumns.Add("ID_CUSTOMER_PAYER");
            customerHiddenColumns.Add("ID_STATUS");

            warehouseHiddenColumns.Add("LOCATION_ID");
            warehouseHiddenColumns.Add("HIERARCHYID");
            warehouseHiddenColumns.Add("WEIGHT");
            warehouseHiddenColumns.Add("ID_STATUS");
            warehouseHiddenColumns.Add("ID_LOCATION_TYPE");
            warehouseHiddenColumns.Add("PARENT_LOCATION_ID");
            warehouseHiddenColumns.Add("SYNC_WITH_ERP");
            warehouseHiddenColumns.Add("BARCODE");


        }
        #endregion

        /// <summary>
        /// Shared by the supplier code and name editors, and the clicked editor's current text
        /// seeds the search. Shipping lists search customers and receiving lists search suppliers.
        /// The selection is applied only when the dialog returns OK.
        /// </summary>
        private void SupplierSearch_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int customerType = _listDocType == EnumDocumentType.SHIPPING_CARGO_LIST ? (int)CUSTOMER_TYPE.CUSTOMER : (int)CUSTOMER_TYPE.SUPPLIER;
            using (SearchCustomer searchCustomer = new SearchCustomer(_settings, ((ButtonEdit)sender).Text, customerType))
            {
                if (searchCustomer.ShowDialog(this) == DialogResult.OK)
                {
                    Customer selectedCustomer = searchCustomer._selectedCustomer;
                    LoadSupplierData(selectedCustomer);
                }
            }
        }

        private void DepartmentSearch_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Searches only customers of the country-department type, starting from the clicked
            // editor's text, and applies the result only on OK.
            using (SearchCustomer searchDepartment = new SearchCustomer(_settings, ((ButtonEdit)sender).Text, (int)CUSTOMER_TYPE.COUNTRY_DEPARTMENT))
            {
                if (searchDepartment.ShowDialog(this) == DialogResult.OK)
                {
                    Customer selectedDepartment = searchDepartment._selectedCustomer;
                    LoadDepartmentData(selectedDepartment);
                }
            }
        }

        private void WarehouseSearch_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Searches locations starting from the clicked editor's text and applies the selected
            // location only on OK.
            using (SearchLocation searchLocation = new SearchLocation(_settings, ((ButtonEdit)sender).Text, true))
            {
                if (searchLocation.ShowDialog(this) == DialogResult.OK)
                {
                    Location selectedLocation = searchLocation._selectedLocation;
                    LoadWarehouseData(selectedLocation);
                }
            }

        }

        /// <summary>
        /// Creates a new head on the server for the selected document setting and the current
        /// worker, then shows it. It requires the cargo-list change permission; with no setting
        /// selected the click does nothing.
        /// </summary>
        private async void btnCreateDocument_Click(object sender, EventArgs e)
        {
            // The permission list is indexed by the enum's int value, and its nullable Bit_value
            // is unwrapped. The Count check guards against an empty list.
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)EnumWorkerGroupPermission.MAKE_CHANGES_ON_CARGO_LIST_SCREEN].Bit_value.Value)
            {
                if (lueDocumentErpSetting.EditValue != null)
                {
                    try
                    {
                        WMS.Domain.Manager.Request.RequestInsertPickingHead insertPickingHead = new WMS.Domain.Manager.Request.RequestInsertPickingHead();
                        insertPickingHead.Id_worker = _settings.UserIdx;
                        insertPickingHead.Id_document_erp_setting = Convert.ToInt32(lueDocumentErpSetting.EditValue);


                        this.Cursor = Cursors.AppStarting;

                        HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("picking/new", insertPickingHead);

                        if (response.IsSuccessStatusCode)
                        {
                            string responseData = response.Content.ReadAsStringAsync().Result;

                            // Assigning through the property refreshes edit access for the new
                            // head's status before its data is shown.
                            pickingHead = Newtonsoft.Json.JsonConvert.DeserializeObject<PickingHead>(responseData);
                            teDocumentHead.EditValue = pickingHead.erp_head;
                            LoadPickingHead();
                            this.Cursor = Cursors.Default;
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
                        XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentData"));
                        this.Cursor = Cursors.Default;
                    }
                }
            } else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_create_document"));
            }
        }

        /// <summary>
        /// Gatekeeper for status changes. Leaving IN_MAKING_DOCUMENT first requires a customer, the
        /// list type's warehouse and saved changes, and asks the user to accept clearing any import
        /// codes. Every change then passes the overship check and the serial due-date check.
        /// Leaving IN_MAKING_DOCUMENT also needs a confirmation, and every change ends with a full
        /// head save and then the status update. Refused paths put the old value back into the
        /// editor.
        /// </summary>
        private async void lueStatus_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)EnumWorkerGroupPermission.MAKE_CHANGES_ON_CARGO_LIST_SCREEN].Bit_value.Value)
            {
                // A value equal to the stored status is ignored. This also makes the nested event,
                // raised when e.OldValue is written back into the editor, do nothing whenever the
                // old value is the stored status.
                if (pickingHead != null && (int)e.NewValue != pickingHead.id_status)
                {
                    bool allowUpdate = false;
                    if ((int)e.OldValue == (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT)
                    {
                        // A customer id of zero or below counts as missing.
                        if (pickingHead.customer_receiver == null || pickingHead.customer_receiver.customer_id <= 0)
                        {
                            XtraMessageBox.Show(ls.GetString(EnumErrorMsg.DOCUMENT_CUSTOMER_REQUIRED));
                            e.Cancel = true;
                            return;
                        }
                        // Shipping lists need a source warehouse and receiving lists a
                        // destination, which matches where LoadWarehouseData writes the selection.
                        if (_listDocType == EnumDocumentType.SHIPPING_CARGO_LIST && pickingHead.location_from_id == null)
                        {
                            XtraMessageBox.Show(ls.GetString(EnumErrorMsg.DOCUMENT_WAREHOUSE_FROM_REQUIRED));
                            e.Cancel = true;
                            return;
                        }
                        if (_listDocType == EnumDocumentType.RECEIVING_CARGO_LIST && pickingHead.location_to_id == null)
                        {
                            XtraMessageBox.Show(ls.GetString(EnumErrorMsg.DOCUMENT_WAREHOUSE_TO_REQUIRED));
                            e.Cancel = true;
                            return;
                        }
                        // The overship request sends only the head id, so unsaved edits in this
                        // form would not be part of it.
                        if (!this.changesSaved)
                        {
                            XtraMessageBox.Show(ls.GetString("CargoList_SaveBeforeUpdatingStatusTo101"));
                            e.Cancel = true;
                            return;
                        }
                        // Yes clears the import codes in memory. They reach the server with the
                        // head save that follows the later checks.
                        if (containsUnresolvedProduct(pickingHead))
                        {
                            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                            args.Caption = "";
                            args.Text = ls.GetString("CargoList_ChangeStatusUnresolvedProducts");
                            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                            
                            if (XtraMessageBox.Show(args) == DialogResult.Yes)
                            {
                                clearImportCode(pickingHead);
                            }
                            else
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    // Returns null unless the old status is IN_MAKING_DOCUMENT, so other
                    // transitions go straight to allowUpdate = true.
                    Task<ResponseCargoListProductOvership> overshipProductList = getCargoListOvership((int)e.OldValue);
                    await overshipProductList;
                    this.Cursor = Cursors.Default;
                    // A grid dialog is shown only when the server enables the check and reports at
                    // least one overshipped product.
                    if (overshipProductList != null && overshipProductList.Result != null && overshipProductList.Result.checkCargolistProductOvership != (int)CARGO_LIST_OVERSHIP_CHECK.NoCheck && overshipProductList.Result.cargoListProductOvership != null && overshipProductList.Result.cargoListProductOvership.Count > 0)
                    {
                        string title;
                        string caption;
                        string btnCancelCaption;
                        string btnConfirmCaption;
                        // CheckWithWarning gets Confirm and Cancel buttons. Any other enabled mode
                        // gets no button captions, and only a warning confirmed with OK lets the
                        // change continue.
                        if (overshipProductList.Result.checkCargolistProductOvership == (int)CARGO_LIST_OVERSHIP_CHECK.CheckWithWarning)
                        {
                            title = ls.GetString("CargoList_ProductOvershipMessageBoxTitle");
                            caption = string.Format(ls.GetString("CargoList_ProductOvershipMessageBoxCaption_Warning"), pickingHead.erp_head);
                            btnCancelCaption = ls.GetString("CargoList_MessageBoxWithGrid_Cancel");
                            btnConfirmCaption = ls.GetString("CargoList_MessageBoxWithGrid_Confirm");
                        }
                        else
                        {
                            title = ls.GetString("CargoList_ProductOvershipMessageBoxTitle");
                            caption = string.Format(ls.GetString("CargoList_ProductOvershipMessageBoxCaption_Block"), pickingHead.erp_head);
                            btnCancelCaption = null;
                            btnConfirmCaption = null;
                        }
                        using (MessageBoxWithGrid messageBox = new MessageBoxWithGrid(getProductOvershipHiddenColumns(), getProductOvershippColumnCaptions(), title, caption, btnCancelCaption, btnConfirmCaption))
                        {
                            messageBox.SetDataSourceForGrid(overshipProductList.Result.cargoListProductOvership);
                            DialogResult x = messageBox.ShowDialog();
                            if (overshipProductList.Result.checkCargolistProductOvership == (int)CARGO_LIST_OVERSHIP_CHECK.CheckWithWarning && x == DialogResult.OK)
                            {
                                allowUpdate = true;
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                e.NewValue = e.OldValue;
                                ((LookUpEdit)sender).EditValue = e.OldValue;
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        allowUpdate = true;
                    }

                    //check minimal date for cargo list
                    List<ResponseStockOverviewList> minimalDateList = new List<ResponseStockOverviewList>();
                    // One stock search per position, awaited in turn, so minimalDateList[j]
                    // belongs to positionList[j]. A failed search leaves null at that index, and
                    // that position is skipped below.
                    for (int j = 0; j < positionList.Count; j++)
                    {
                        minimalDateList.Add(await getStockOverview((int)e.NewValue, ParseLocationFilterQueryForUrl(positionList[j].Product.product_id)));
                    }
                    
                    //find products with wrong dueDate
                    List<CargoListProductDueDate> productDueDateList = new List<CargoListProductDueDate>();
                    // Each detail serial is matched against the stock rows of its own position,
                    // and every matching row whose due date is not acceptable is listed. For
                    // example, a position with serials A and B, where stock marks A unacceptable,
                    // yields one entry, for A.
                    for (int j = 0; j < positionList.Count; j++)
                    {
                        for (int k = 0; k < positionList[j].PositionDetailsDataList.Count; k++)
                        {
                            if (minimalDateList[j] != null && minimalDateList[j].overviewList != null)
                            {
                                foreach (var position in minimalDateList[j].overviewList)
                                {
                                    if (position.serial != null && position.serial.Equals(positionList[j].PositionDetailsDataList[k].Serial))
                                    {
                                        if(!position.dueDateAcceptable){
                                            CargoListProductDueDate productDueDate = new CargoListProductDueDate()
                                            {
                                                product_code = position.productCode,
                                                product_name = position.productName,
                                                serial = position.serial,
                                                serial_due_date = position.serialDueDateDt
                                            };
                                            productDueDateList.Add(productDueDate);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Unlike a blocking overship, due-date problems only raise a warning: OK
                    // continues, and any other result stops the change.
                    if (productDueDateList != null && productDueDateList.Count() > 0)
                    {
                        allowUpdate = false;
                        string title = ls.GetString("CargoList_MinimalDateMessageBoxTitle");
                        string caption = string.Format(ls.GetString("CargoList_minimalDateMessageBoxCaption_Warning"), pickingHead.erp_head);
                        string btnCancelCaption = ls.GetString("CargoList_MessageBoxWithGrid_Cancel");
                        string btnConfirmCaption = ls.GetString("CargoList_MessageBoxWithGrid_Confirm");
                        using (MessageBoxWithGrid messageBox = new MessageBoxWithGrid(getMinimalDateHiddenColumns(), getMinimalDateColumnCaptions(), title, caption, btnCancelCaption, btnConfirmCaption))
                        {
                            messageBox.SetDataSourceForGrid(productDueDateList);
                            if (messageBox.ShowDialog() == DialogResult.OK)
                            {
                                allowUpdate = true;
                            }
                        }
                    }
                    else
                    {
                        allowUpdate = true;
                    }

                    this.Cursor = Cursors.Default;
                    if (allowUpdate)
                    {
                        // Leaving IN_MAKING_DOCUMENT asks for one more confirmation. The text is
                        // worded for closing when the target is the closed status, and for
                        // activation otherwise.
                        if ((int)e.OldValue == (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT)
                        {
                            string message = ls.GetString("CargoList_ChangeToActiveStatusConfirmation");
                            if ((int)e.NewValue == (int)PICKING_HEAD_STATUS.CARGO_CLOSED_DOCUMENT)
                            {
                                message = ls.GetString("CargoList_ChangeToCloseStatusConfirmation");
                            }

                            XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                            args.Caption = null;
                            args.Text = message;
                            args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };
                            
                            if (XtraMessageBox.Show(args) == DialogResult.Cancel)
                            {
                                ((LookUpEdit)sender).EditValue = e.OldValue;
                                e.Cancel = true;
                                return;
                            }
                        }
                        // The head is saved before its status changes. If the save fails, the
                        // editor is reset and the status request is never sent.
                        if (!await updatePickingHead())
                        {
                            e.NewValue = e.OldValue;
                            ((LookUpEdit)sender).EditValue = e.OldValue;
                            return;
                        }
                        Task<bool> updateResult = updatePickingHeadStatus((int)e.NewValue);
                        await updateResult;
                        if (updateResult.Result)
                        {
                            // The status is taken from the editor. Collapsing the details and
                            // refreshing access apply the new status, which locks the header for
                            // any status other than IN_MAKING_DOCUMENT.
                            pickingHead.id_status = (int)lueStatus.EditValue;
                            gvPosition.CollapseAllDetails();
                            ModifyControlAccess();
                        }
                        else
                        {
                            e.NewValue = e.OldValue;
                            ((LookUpEdit)sender).EditValue = e.OldValue;
                        }
                    }
                    else
                    {
                        e.NewValue = e.OldValue;
                        ((LookUpEdit)sender).EditValue = e.OldValue;
                    }
                }
            } else if (pickingHead != null && (int)e.NewValue != pickingHead.id_status)
            {
                e.Cancel = true;
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_status"));
            }
        }
        /// <summary>
        /// Captions for the overship grid. ID_PRODUCT gets a caption but is hidden by
        /// getProductOvershipHiddenColumns.
        /// </summary>
        private Dictionary<string, string> getProductOvershippColumnCaptions()
        {
            Dictionary<string, string> productOvershippColumnCaptions = new Dictionary<string, string>();
            productOvershippColumnCaptions.Add("ID_PRODUCT", ls.GetString("Column_CargoListProductOvership_ID_PRODUCT"));
            productOvershippColumnCaptions.Add("PRODUCT_CODE", ls.GetString("Column_CargoListProductOvership_PRODUCT_CODE"));
            productOvershippColumnCaptions.Add("PRODUCT_NAME", ls.GetString("Column_CargoListProductOvership_PRODUCT_NAME"));
            productOvershippColumnCaptions.Add("CARGO_LIST_AMOUNT", ls.GetString("Column_CargoListProductOvership_CARGO_LIST_AMOUNT"));
            productOvershippColumnCaptions.Add("ORDERED_AMOUNT", ls.GetString("Column_CargoListProductOvership_ORDERED_AMOUNT"));
            return productOvershippColumnCaptions;
        }

        private List<string> getProductOvershipHiddenColumns()
        {
            List<string> productOvershipHiddenColumns = new List<string>();
            productOvershipHiddenColumns.Add("ID_PRODUCT");
            return productOvershipHiddenColumns;
        }

        /// <summary>
        /// Captions for the due-date grid. Product code and name reuse the overship caption keys,
        /// and serial fields reuse the detail-view keys.
        /// </summary>
        private Dictionary<string, string> getMinimalDateColumnCaptions()
        {
            Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("Column_CargoListProductOvership_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("Column_CargoListProductOvership_PRODUCT_NAME"));
            columnCaptions.Add("SERIAL", ls.GetString("PickingPositionDetail_SERIAL"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("PickingPositionDetail_SERIAL_DUE_DATE"));
            return columnCaptions;
        }

        /// <summary>
        /// Columns listed here are hidden in the due-date dialog grid.
        /// </summary>
        private List<string> getMinimalDateHiddenColumns()
        {
            List<string> hiddenColumns = new List<string>();
            hiddenColumns.Add("ID_WAREHOUSE_FROM");
            hiddenColumns.Add("CODE_WAREHOUSE_FROM");
            hiddenColumns.Add("NAME_WAREHOUSE_FROM");
            hiddenColumns.Add("ORDERED_AMOUNT");
            hiddenColumns.Add("PROCESSED_AMOUNT");
            hiddenColumns.Add("AVAILABLE_AMOUNT");
            return hiddenColumns;
        }

        /// <summary>
        /// Posts the new status for the current head. It returns true only when the HTTP call
        /// succeeds and the body deserializes to true; errors are shown to the user and give false.
        /// </summary>
        private async Task<bool> updatePickingHeadStatus(int id_status)
        {
            bool success = false;
            try
            {
                WMS.Domain.Manager.Request.RequestUpdatePickingHeadStatus updatePickingHead = new WMS.Domain.Manager.Request.RequestUpdatePickingHeadStatus();
                updatePickingHead.id_status = id_status;
                updatePickingHead.picking_head = _pickingHead.picking_head_id;

                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("picking/update/status", updatePickingHead);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    success = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(responseData);
                    this.Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updatePickingHeadStatus"));
                this.Cursor = Cursors.Default;
            }

            return success;
        }

        /// <summary>
        /// Copies the grid list, notes and order-link type into the head and posts it, turning
        /// blank notes into null. With no head loaded it returns false without sending a request.
        /// On success the form is marked saved and edit access is refreshed.
        /// </summary>
        private async Task<bool> updatePickingHead()
        {
            bool success = false;
            if (pickingHead != null)
            {
                try
                {
                    // After LoadPickingHead the grid source is the head's list; this line keeps
                    // the head in step if the source was replaced.
                    if (gcCargoList.DataSource != null)
                        pickingHead.documentPositionList = (BindingList<PickingPosition>)gcCargoList.DataSource;

                    pickingHead.note = string.IsNullOrWhiteSpace(meNote.Text) ? null : meNote.Text;
                    pickingHead.internal_note = string.IsNullOrWhiteSpace(meInternalNote.Text) ? null : meInternalNote.Text;
                    // Unboxes the look-up value; an empty editor gives 0.
                    pickingHead.cargo_erp_order_link_type = ((int?)lueCargoErpOrderLinkType.EditValue).GetValueOrDefault();
                    this.Cursor = Cursors.AppStarting;

                    // The head is serialized with Newtonsoft first, so PostAsJsonAsync sends that
                    // text as a JSON string value rather than as an object.
                    HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("picking/update", Newtonsoft.Json.JsonConvert.SerializeObject(pickingHead));

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        success = Newtonsoft.Json.JsonConvert.DeserializeObject<bool>(responseData);
                        if (success)
                        {
                            changesSaved = true;
                            ModifyControlAccess();
                        }
                        this.Cursor = Cursors.Default;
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
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "updatePickingHead"));
                    this.Cursor = Cursors.Default;
                }
            }

            return success;
        }

        #region Documents
        /// <summary>
        /// Builds the query that loads one document after an import. The setting id is always
        /// added, because an int's text is never empty. The head id is added only when _currHeadId
        /// has a value, because a null int? formats as an empty string. The status parameter asks
        /// for all documents.
        /// </summary>
        string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> queryParams = new Dictionary<string, string>();

            
            if (!string.IsNullOrEmpty(_currDocumentErpSetting.ToString()))
                queryParams.Add("documentErpSettingsId=", _currDocumentErpSetting.ToString());
            
            if (!string.IsNullOrEmpty(_currHeadId.ToString()))
                queryParams.Add("pickingHeadId=", _currHeadId.ToString());

            queryParams.Add("status=", ((int)PICKING_DOCUMENT_STATUS.All_DOCUMENTS).ToString());

            return UriFriendly.getParameterString(queryParams);
        }

        /// <summary>
        /// Loads a head by query and shows it only when exactly one document with a head comes
        /// back; zero or several matches leave the form unchanged. Positions come from a second
        /// request and are appended to the head's list, which is created first if it is missing.
        /// </summary>
        private async void getDocumentData(string parametersUrl)
        {
            try
            {
                
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("pickingdocuments" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<ResponseDocumentFull> responsePickingDocumentList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ResponseDocumentFull>>(responseData);
                    
                    if (responsePickingDocumentList != null && responsePickingDocumentList.Count == 1 && responsePickingDocumentList[0] != null && responsePickingDocumentList[0].pickingHead != null)
                    {
                        pickingHead = responsePickingDocumentList[0].pickingHead;

                        teDocumentHead.EditValue = pickingHead.erp_head;

                        if (pickingHead.documentPositionList == null)
                            pickingHead.documentPositionList = new BindingList<PickingPosition>();
                        // Positions are appended rather than assigned, so entries already in the
                        // head's list stay. LoadPickingHead then binds the grid to this same list.
                        BindingList<PickingPosition> tempList = await getPositionListForDocument(pickingHead.picking_head_id);
                        if (tempList != null)
                        {
                            foreach (var item in tempList)
                                pickingHead.documentPositionList.Add(item);
                        }
                        LoadPickingHead();

                    }

                    this.Cursor = Cursors.Default;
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocumentData"));
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fetches the positions of a head while the grid's loading panel is shown. It returns null
        /// on any failure, and callers treat that as no extra positions.
        /// </summary>
        private async Task<BindingList<PickingPosition>> getPositionListForDocument(int picking_head_id)
        {
            this.Cursor = Cursors.AppStarting;
            gvPosition.ShowLoadingPanel();
            BindingList<PickingPosition> pickingPositions = null;
            try
            {
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(String.Format("pickingdocuments/positions?pickingHeadId={0}", picking_head_id));
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    pickingPositions = Newtonsoft.Json.JsonConvert.DeserializeObject<BindingList<PickingPosition>>(responseData);

                    gvPosition.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvPosition.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvPosition.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPositionListForDocument"));
            }

            return pickingPositions;
        }

        /// <summary>
        /// Opens the document search only after a positive document setting is chosen, seeded with
        /// the trimmed editor text. The dialog result is not checked: a non-null selected head is
        /// loaded and its positions fetched, as in getDocumentData.
        /// </summary>
        private async void teDocumentHead_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (_currDocumentErpSetting > 0)
            {
                using (SearchPickingDocument searchDocument = new SearchPickingDocument(_settings, teDocumentHead.Text.Trim(), _currDocumentErpSetting))
                {
                    searchDocument.Owner = this;
                    searchDocument.ShowDialog();

                    PickingHead selectedPickingHead = searchDocument._selectedPickingDocument;
                    if (selectedPickingHead != null)
                    {
                        pickingHead = selectedPickingHead;
                        teDocumentHead.EditValue = pickingHead.erp_head;

                        if (pickingHead.documentPositionList == null)
                            pickingHead.documentPositionList = new BindingList<PickingPosition>();
                        BindingList<PickingPosition> tempList = await getPositionListForDocument(pickingHead.picking_head_id);
                        if (tempList != null)
                        {
                            foreach (var item in tempList)
                                pickingHead.documentPositionList.Add(item);
                        }
                        LoadPickingHead();
                    }

                }

            }

        }
        #endregion

        /// <summary>
        /// Convert.ToInt32 turns a null EditValue into 0, which blocks the document search until a
        /// setting is chosen again.
        /// </summary>
        private void lueDocumentErpSetting_EditValueChanged(object sender, EventArgs e)
        {
            _currDocumentErpSetting = Convert.ToInt32(lueDocumentErpSetting.EditValue);
        }

        /// <summary>
        /// Saves when the user has the change permission and confirms success. Failure messages are
        /// shown inside updatePickingHead.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (_settings != null && _settings.WorkerGroupPermissions != null && _settings.WorkerGroupPermissions.Count > 0 && _settings.WorkerGroupPermissions[(int)EnumWorkerGroupPermission.MAKE_CHANGES_ON_CARGO_LIST_SCREEN].Bit_value.Value)
            {
                if (await updatePickingHead())
                {
                    XtraMessageBox.Show(ls.GetString("CargoList_Updated"));
                }
            } else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("workerGroupPermissions_MAKE_CHANGES_ON_CARGO_LIST_SCREEN_save"));
            }
        }

        /// <summary>
        /// Queries overship data only when the given status is IN_MAKING_DOCUMENT. Any other
        /// status, an HTTP error or an exception returns null.
        /// </summary>
        private async Task<ResponseCargoListProductOvership> getCargoListOvership(int id_status)
        {
            if(id_status == (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT){
                try
                {
                    this.Cursor = Cursors.AppStarting;
                    // Only the head id is sent with this request.
                    HttpResponseMessage response = await apiServiceManager.Client.GetAsync("picking/cargolist/overship?id_picking_head=" + pickingHead.picking_head_id.ToString());

                    if (response.IsSuccessStatusCode)
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;
                        ResponseCargoListProductOvership productOvership = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseCargoListProductOvership>(responseData);
                        this.Cursor = Cursors.Default;
                        return productOvership;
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
                    XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getCargoListOvership"));
                    this.Cursor = Cursors.Default;
                }
            }
            
            return null;
        }


        /// <summary>
        /// Builds the query for the stock search of one product: location (when the head has a
        /// destination), product and customer. The keys carry their own = sign, and
        /// UriFriendly.getParameterString builds the text that is appended to the request path.
        /// </summary>
        string ParseLocationFilterQueryForUrl(int id_product)
        {
            Dictionary<string, string> queryParams = new Dictionary<string, string>();

            if (pickingHead.location_to_id != null)
                queryParams.Add("location_id=", _currentLocation.location_id.ToString());
            queryParams.Add("product_id=", id_product.ToString());
            queryParams.Add("customer_id=", _currentSupplier.customer_id.ToString());

            return UriFriendly.getParameterString(queryParams);
        }

        /// <summary>
        /// Returns the stock overview, or null after showing an error to the user.
        /// </summary>
        private async Task<ResponseStockOverviewList> getStockOverview(int id_status, String parameters)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiServiceManager.Client.GetAsync("stock/search" + parameters);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    ResponseStockOverviewList productOvership = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseStockOverviewList>(responseData);
                    this.Cursor = Cursors.Default;
                    return productOvership;
                    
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
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getCargoListOvership"));
                this.Cursor = Cursors.Default;
            }

            return null;
        }

        #region Grid Add, Edit, Copy and Remove row
        /// <summary>
        /// Insert adds a top-level position unless the focused view forbids adding rows, as detail
        /// views of type N products do. Delete removes the selected rows of whichever view has
        /// focus, subject to DeletePosition's status and confirmation checks.
        /// </summary>
        private void gcCargoList_ProcessGridKey(object sender, KeyEventArgs e)
        {
            var grid = sender as GridControl;

            if (grid == null || grid.FocusedView == null)
                return;

            DevExpress.XtraGrid.Views.Grid.GridView view = grid.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.KeyData == Keys.Insert)
            {
                if (view.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False)
                {
                    ShowAddPosition();
                    e.Handled = true;
                    return;
                }
            }

            if (e.KeyData == Keys.Delete && view.GetSelectedRows().Length > 0)
            {
                DeletePosition(view);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sums Expected_amount over the details, skipping null items and null amounts. For
        /// example, 2, null and 3.5 give 5.5; a null or empty list gives 0.
        /// </summary>
        private decimal getExpectedSumAmount(BindingList<PickingPositionDetail> detailList)
        {

            decimal amount = decimal.Zero;

            if (detailList != null && detailList.Count > 0)
            {
                foreach (var item in detailList)
                {
                    if (item != null && item.Expected_amount != null)
                    {
                        amount += item.Expected_amount.Value;
                    }
                }
            }

            return amount;
        }

        /// <summary>
        /// Paints rows that have an Import_code orange. HighPriority lets this colour win over the
        /// view's other row appearances, such as the even-row colour.
        /// </summary>
        private void gvPosition_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (view != null)
            {
                if (view.IsValidRowHandle(e.RowHandle))
                {
                    // The type test limits styling to rows that hold a PickingPosition.
                    if (view.GetRow(e.RowHandle) is PickingPosition)
                    {
                        PickingPosition pickingPosition = (PickingPosition)view.GetRow(e.RowHandle);
                        if (pickingPosition != null && !string.IsNullOrEmpty(pickingPosition.Import_code))
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Orange;
                            e.HighPriority = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Configures each detail view as it opens: read-only, no filter row, auto-width columns.
        /// Type N products get no new-row line and no serial columns, type S products lose only the
        /// due-date column, and other types keep both. Captions and hidden columns then come from
        /// the level1 maps, with a layout file named after the detail view.
        /// </summary>
        private void gvPosition_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView detailView = (DevExpress.XtraGrid.Views.Grid.GridView)gvPosition.GetDetailView(e.RowHandle, e.RelationIndex);

            if (detailView != null)
            {
                detailView.OptionsBehavior.Editable = false;
                detailView.OptionsView.ShowAutoFilterRow = false;
                detailView.OptionsView.ColumnAutoWidth = true;

                if (detailView.SourceRow != null)
                {
                    if (detailView.SourceRow is PickingPosition)
                    {
                        PickingPosition pickingPosition = (PickingPosition)detailView.SourceRow;
                        if (pickingPosition != null && pickingPosition.Product != null)
                        {
                            if (pickingPosition.Product.product_type_id == PRODUCT_TYPE.N)
                            {
                                detailView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
                                detailView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
                                if (detailView.Columns["Serial"] != null)
                                {
                                    detailView.Columns["Serial"].Visible = false;
                                    detailView.Columns["Serial"].OptionsColumn.ShowInCustomizationForm = false;
                                    detailView.Columns["Serial"].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
                                }
                                if (detailView.Columns["Serial_due_date"] != null)
                                {
                                    detailView.Columns["Serial_due_date"].Visible = false;
                                    detailView.Columns["Serial_due_date"].OptionsColumn.ShowInCustomizationForm = false;
                                    detailView.Columns["Serial_due_date"].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
                                }
                            }
                            else if (pickingPosition.Product.product_type_id == PRODUCT_TYPE.S)
                            {
                                if (detailView.Columns["Serial_due_date"] != null)
                                {
                                    detailView.Columns["Serial_due_date"].Visible = false;
                                    detailView.Columns["Serial_due_date"].OptionsColumn.ShowInCustomizationForm = false;
                                    detailView.Columns["Serial_due_date"].OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
                                }
                            }
                        }
                    }
                }

                string colLayoutPath = FormName + "\\" + detailView.Name + ".xml";
                new GridLocalisation().RenameAndHideColumns(detailView, level1ColumnCaptions, level1hiddenColumns, colLayoutPath);
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("CargoList_NotImplemented"));
        }

        /// <summary>
        /// Clears filters before saving, so the stored layout does not carry filter-row values into
        /// the next session.
        /// </summary>
        private void CargoList_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvPosition.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(gcCargoList, FormName, gcCargoList.Name + ".xml");
        }

        /// <summary>
        /// A double-click on the new-item row adds a position when adding is allowed. On any data
        /// row other than the filter row, it opens that position for editing.
        /// </summary>
        private void gvPosition_DoubleClick(object sender, EventArgs e)
        {
            System.Drawing.Point ptCursorClient = gcCargoList.PointToClient(Control.MousePosition);

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvPosition.CalcHitInfo(ptCursorClient);
            if (info.InRowCell)
            {
                int rowHandle = info.RowHandle;
                if (rowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
                {
                    if (gvPosition.OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False)
                    {
                        ShowAddPosition();
                    }
                }
                else if (rowHandle != GridControl.AutoFilterRowHandle)
                {
                    PickingPosition ppos = (PickingPosition)gvPosition.GetRow(rowHandle);

                    ShowEditPosition(ppos);
                }
            }
        }

        /// <summary>
        /// Deletes only while the head is in IN_MAKING_DOCUMENT, and only after a Yes. In a detail
        /// view, the parent's Expected_amount is recomputed from its remaining details, and the
        /// parent is removed when it drops to zero. For example, details 4 and 6 give 10; deleting
        /// 6 leaves 4, and deleting both removes the position. Returns true once the user confirms.
        /// </summary>
        private bool DeletePosition(DevExpress.XtraGrid.Views.Grid.GridView view)
        {
            if (_pickingHead != null && _pickingHead.id_status == (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT)
            {
                XtraMessageBoxArgs args = new XtraMessageBoxArgs();
                args.Caption = "";
                args.Text = ls.GetString("CargoList_MBRemovePositionsConfirmationMessage");
                args.Buttons = new DialogResult[] { DialogResult.Yes, DialogResult.Cancel };

                if (XtraMessageBox.Show(args) == DialogResult.Yes)
                {
                    // A detail view has a master row (SourceRow) and the master view does not,
                    // which is how detail deletes are told apart from position deletes.
                    if (view.SourceRow != null && view.SourceRow is PickingPosition)
                    {
                        // The parent handle is read before deleting, while the detail view is
                        // still tied to its master row.
                        int sourceRowHandle = view.SourceRowHandle;
                        view.DeleteSelectedRows();
                        PickingPosition parentPosition = (PickingPosition)gvPosition.GetRow(sourceRowHandle);
                        parentPosition.Expected_amount = getExpectedSumAmount(parentPosition.PositionDetailsDataList);
                        if (parentPosition.Expected_amount <= decimal.Zero)
                        {
                            gvPosition.DeleteRow(sourceRowHandle);
                        }
                    }
                    else
                    {
                        view.DeleteSelectedRows();
                        
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The dialog edits the position object in place, so its changes show in the grid directly.
        /// The form is marked unsaved whatever the dialog returns.
        /// </summary>
        private void ShowEditPosition(PickingPosition pickingPosition)
        {
            if (_pickingHead != null && _pickingHead.id_status == (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT)
            {
                using (CargoListAddItem addItem = new CargoListAddItem(_settings, _mainRibbonControl, pickingPosition))
                {
                    addItem.ShowDialog();
                    changesSaved = false;
                }
            }
        }

        /// <summary>
        /// Builds a blank position for the current head, with an empty detail list and an amount of
        /// 0, and lets the dialog fill it.
        /// </summary>
        private void ShowAddPosition()
        {
            if (_pickingHead != null && _pickingHead.id_status == (int)PICKING_HEAD_STATUS.IN_MAKING_DOCUMENT)
            {
                PickingPosition pickingPosition = new PickingPosition()
                {
                    Id_picking_head = _pickingHead.picking_head_id,
                    PositionDetailsDataList = new BindingList<PickingPositionDetail>(),
                    Expected_amount = decimal.Zero
                };
                using (CargoListAddItem addItem = new CargoListAddItem(_settings, _mainRibbonControl, pickingPosition))
                {
                    addItem.ShowDialog();
                    // The Product check decides whether the dialog produced a position; closing
                    // without choosing a product discards it.
                    if (pickingPosition != null && pickingPosition.Product != null)
                    {
                        // A newly created head may have no list. Creating one here also rebinds
                        // the grid, so the head and the grid share it.
                        if (_pickingHead.documentPositionList == null)
                        {
                            _pickingHead.documentPositionList = new BindingList<PickingPosition>();
                            positionList = _pickingHead.documentPositionList;
                            gcCargoList.DataSource = positionList;
                        }
                        _pickingHead.documentPositionList.Add(pickingPosition);
                        changesSaved = false;
                    }
                    
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs the file import for the list type. On OK with a result, the imported setting and
        /// head ids are recorded and that document is loaded through getDocumentData.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            using (ImportPicking importPicking = new ImportPicking(_settings, _mainRibbonControl, _listDocType))
            {
                if (importPicking.ShowDialog() == DialogResult.OK && importPicking._result != null)
                {
                    this.showSpecificHeadId(importPicking._result.documentErpSettingId, importPicking._result.pickingHeadId);
                    // If the import returned a non-positive id, showSpecificHeadId keeps the
                    // previous ids and the query uses those instead.
                    getDocumentData(ParseFilterQueryForUrl());

                }
            }
        }
    }
}
