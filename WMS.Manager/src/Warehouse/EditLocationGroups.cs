/*
 * Runs a dialog that creates or edits one location group: it shows the group's ID (read-only), its
 * name, and a grid of the group's member rows. For an existing group, the constructor fetches the
 * members from the server by group ID. The add button merges rows picked in AddLocationsToGroup,
 * matching them by ChildId, and the row context menu removes selected rows from the local list
 * only. Confirm copies the text boxes into the group and posts the whole member list to the add or
 * edit endpoint; the form closes with OK only when the server answers true. The constructor's call
 * order matters, because later steps read state that earlier ones set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

using Newtonsoft.Json;

using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Domain.Manager;
using WMS.Manager.Common.SupportClasses;
using WMS.Domain.Android;

namespace WMS.Manager.Warehouse
{
    public class EditLocationGroups : XtraForm
    {
        /// <summary>
        /// Folder name for this form's saved grid layout files.
        /// </summary>
        private const string FormName = "EditLocationGroups";
        /// <summary>
        /// Null when the caller passes none; LoadValues then swaps in an empty group, so after
        /// construction it is never null.
        /// </summary>
        private ResponseLocationGroup _group;
        public string _locationDescription;
        /// <summary>
        /// Set only in LoadValues. It decides both whether members are fetched at start and which
        /// endpoint confirm posts to.
        /// </summary>
        private bool isNewLocation = false;
        private ApiService apiService = null;
        private WmsSettings _settings = null;
        /// <summary>
        /// Stays null until members are fetched or first added. The grid binds to this same list
        /// object, so Add and Remove on it show up after RefreshData.
        /// </summary>
        private List<ResponseLocationGroup> _locationsList = null;

        private RibbonControl _mainRibbonControl;
        private LocalisedString ls = null;
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private int numOfCheckedLocations = 0;

        public EditLocationGroups(ResponseLocationGroup group, WmsSettings settings, RibbonControl ribbonControl)
        {
            _group = group;
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();

            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");

            // LocaliseFormControls fills columnCaptions and hiddenColumns, which InitGrid reads,
            // so it must run first. It also sets a generic confirm caption that LoadValues then
            // replaces with the add or edit text.
            LocaliseFormControls();
            FillControls();

            InitGrid();
            // Must precede LoadParentLocationTree: it turns a null group into a new one and sets
            // isNewLocation, and ParseFilterQueryForUrl dereferences _group.
            LoadValues(null);
            // getLocationData is async void, so the constructor returns before members arrive;
            // until then the grid shows the empty list from InitGrid.
            LoadParentLocationTree();
        }

        /// <summary>
        /// Fetches the group's member rows, and only for an existing group; a new group starts with
        /// no rows.
        /// </summary>
        private void LoadParentLocationTree()
        {
            if (!isNewLocation)
            {
                getLocationData(ParseFilterQueryForUrl());
            }
        }

        private void FillControls()
        {

        }

        private void InitGrid()
        {
            gcLocations.ForceInitialize();
            // Binds an empty list typed as ResponseLocationGroup, so the grid has columns to
            // rename and hide before any data arrives.
            gcLocations.DataSource = new List<ResponseLocationGroup>();
            GridLocalisation localization = new GridLocalisation();
            localization.InitGrid(gcLocations, FormName, $"{gcLocations.Name}.xml");
            gvLocations.OptionsView.ColumnAutoWidth = false;
            gvLocations.ClearSelection();
            // btnAddLocation_Click rebuilds this same path, because FormName holds the literal it
            // uses.
            string fileName = $"{FormName}\\{gvLocations.Name}.xml";
            localization.RenameAndHideColumns(gvLocations, columnCaptions, hiddenColumns, fileName);
            gcLocations.RefreshDataSource();
        }

        /// <summary>
        /// With an empty GroupId the dictionary stays empty. The key already carries the "=" sign.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(_group.GroupId))
                query.Add("groupId=", _group.GroupId);

            return UriFriendly.getParameterString(query);
        }

        private void LoadValues(ResponseLocationGroup responseLoc)
        {
            if (_group == null)
            {
                btnConfirm.Text = ls.GetString("EditLocationGroups_btnConfirm_add");
                _group = new ResponseLocationGroup();
                isNewLocation = true;
            }
            else
                btnConfirm.Text = ls.GetString("EditLocationGroups_btnConfirm_edit");

            txtId.Text = _group.GroupId;
            txtName.Text = _group.GroupName;
        }

        /// <summary>
        /// Errors never leave this method: a failed status or an exception is shown in a message
        /// box, and the grid and list stay unchanged. A null body becomes an empty list, so later
        /// add and delete steps always have a list to work on.
        /// </summary>
        private async void getLocationData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;

                HttpResponseMessage response = await apiService.Client.GetAsync("location_group/search/locations" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    var responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);

                    if (responseLocationList != null)
                        _locationsList = responseLocationList.LocationGroupsList;
                    else
                        _locationsList = new List<ResponseLocationGroup>();

                    // Rebinding to the new list object is what makes the grid show the fetched
                    // rows. SetRowCount then reports the count on the main ribbon.
                    gcLocations.DataSource = _locationsList;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvLocations);
                    gcLocations.RefreshDataSource();
                    this.Cursor = Cursors.Default;
                    gvLocations.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "getLocationData", new object[0]));
            }
        }

        /// <summary>
        /// Must run only once per instance, because SetColumnCaptions uses Dictionary.Add, which
        /// throws on a key that is already present.
        /// </summary>
        private void LocaliseFormControls()
        {
            // Form name
            this.Text = ls.GetString("EditLocationGroups_FormTitle");

            // Controls
            lciName.Text = ls.GetString("EditLocationGroups_lciName");
            btnAddWarehouse.Text = ls.GetString("EditLocationGroups_btnAddWarehouse");
            btnConfirm.Text = ls.GetString("EditLocationGroups_btnConfirm");
            btnCancel.Text = ls.GetString("EditLocationGroups_btnCancel");

            // Set column names
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            columnCaptions.Add("GROUPID", ls.GetString("Column_ID"));
            // GROUPNAME and NAME share one localised caption.
            columnCaptions.Add("GROUPNAME", ls.GetString("ResponseLocation_NAME"));
            columnCaptions.Add("SELECTEDLOCATION", ls.GetString("ResponseLocation_SELECTEDLOCATION"));
            columnCaptions.Add("NAME", ls.GetString("ResponseLocation_NAME"));
            columnCaptions.Add("WEIGHT", ls.GetString("ResponseLocation_WEIGHT"));
            columnCaptions.Add("BARCODE", ls.GetString("ResponseLocation_BARCODE"));
            columnCaptions.Add("ALTERNATE_CODE", ls.GetString("ResponseLocation_ALTERNATE_CODE"));
            columnCaptions.Add("CODE", ls.GetString("ResponseLocation_CODE"));
            columnCaptions.Add("LOCATION_DESCRIPTION", ls.GetString("ResponseLocation_LOCATION_DESCRIPTION"));
            columnCaptions.Add("SYNC_WITH_ERP", ls.GetString("ResponseLocation_SYNC_WITH_ERP"));
            columnCaptions.Add("ID_LOCATION_TYPE", ls.GetString("ResponseLocation_ID_LOCATION_TYPE"));
            columnCaptions.Add("CHILDID", ls.GetString("ResponseLocation_CHILDID"));
            columnCaptions.Add("PARENTID", ls.GetString("ResponseLocation_PARENTID"));
            columnCaptions.Add("LOCALISED_STATUS", ls.GetString("ResponseLocation_LOCALISED_STATUS"));
            columnCaptions.Add("ID_STATUS", ls.GetString("ResponseLocation_ID_STATUS"));
            columnCaptions.Add("BLOCKADE", ls.GetString("ResponseLocation_BLOCKADE"));
            columnCaptions.Add("SOURCE_WAREHOUSE", ls.GetString("ResponseLocation_SOURCE_WAREHOUSE"));
            columnCaptions.Add("TARGET_WAREHOUSE", ls.GetString("ResponseLocation_TARGET_WAREHOUSE"));
        }

        /// <summary>
        /// Of the captioned columns, only NAME, CODE, LOCATION_DESCRIPTION, CHILDID and PARENTID
        /// are left out of this list.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("GROUPID");
            hiddenColumns.Add("GROUPNAME");
            hiddenColumns.Add("WEIGHT");
            hiddenColumns.Add("ALTERNATE_CODE");
            hiddenColumns.Add("BARCODE");
            hiddenColumns.Add("SYNC_WITH_ERP");
            hiddenColumns.Add("LOCALISED_STATUS");
            hiddenColumns.Add("BLOCKADE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("ID_LOCATION_TYPE");
            hiddenColumns.Add("SOURCE_WAREHOUSE");
            hiddenColumns.Add("TARGET_WAREHOUSE");
            hiddenColumns.Add("SELECTEDLOCATION");
        }

        /// <summary>
        /// Copies both text boxes into _group before branching, so either save path posts the
        /// current name. txtId is read-only, so the ID is the one LoadValues put there.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            bool valid = true;
            _group.GroupId = txtId.Text;
            _group.GroupName = txtName.Text;
            if (!valid)
            {
                XtraMessageBox.Show(ls.GetString("EditLocation_LocationTypeNotSelected"));
                return;
            }

            if (isNewLocation == true)
            {
                InsertNewLocationToGroup();
            }
            else
            {
                UpdateLocationGroup();
            }
        }

        /// <summary>
        /// If no locations were ever loaded or added, the posted list holds just the group header.
        /// Otherwise the member list is posted with the typed name written into each row.
        /// </summary>
        private async void InsertNewLocationToGroup()
        {
            try
            {
                // A list that exists but is empty, for example after every added row was deleted,
                // takes the else branch and is posted with no rows at all.
                if(_locationsList == null)
                {
                    _locationsList = new List<ResponseLocationGroup>();
                    _locationsList.Add(_group);
                }
                else
                {
                    // The name typed at confirm overrides any GroupName the rows carried,
                    // including the one passed to AddLocationsToGroup.
                    foreach (ResponseLocationGroup loc in _locationsList)
                        loc.GroupName = _group.GroupName;
                }

                // The response body is read as a boolean: only true closes the form with OK, on
                // false it stays open.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location_group/add", _locationsList);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;

                        var success = JsonConvert.DeserializeObject<Boolean>(responseData);
                        this.Cursor = Cursors.Default;

                        if (success)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    catch (Exception exx)
                    {
                        // Reached when the body is not a JSON boolean; the form stays open.
                        XtraMessageBox.Show(exx.Message);

                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "InsertNewLocationGroup", new object[0]));
            }

        }

        /// <summary>
        /// Unlike insert, only the first row gets the new name. With rows A, B and C, only A's
        /// GroupName changes. An empty or null list is posted as just [_group].
        /// </summary>
        private async void UpdateLocationGroup()
        {
            try
            {
                if(_locationsList != null && _locationsList.Count > 0)
                    _locationsList[0].GroupName = _group.GroupName;
                else
                {
                    if (_locationsList == null)
                        _locationsList = new List<ResponseLocationGroup>();
                    _locationsList.Add(_group);
                }

                // The response is handled as in InsertNewLocationToGroup: true closes the form
                // with OK, and false resets the cursor and leaves the form open without a message.
                HttpResponseMessage response = await apiService.Client.PostAsJsonAsync("location_group/edit", _locationsList);
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        string responseData = response.Content.ReadAsStringAsync().Result;

                        var success = JsonConvert.DeserializeObject<Boolean>(responseData);
                        this.Cursor = Cursors.Default;

                        if (success)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    catch (Exception exx)
                    {
                        XtraMessageBox.Show(exx.Message);

                    }
                }
                else
                {
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(e, null, "UpdateLocationGroup", new object[0]));
            }
        }

        /// <summary>
        /// The designer sets btnCancel.DialogResult to Cancel, so ShowDialog callers get Cancel.
        /// Nothing is posted, so local row changes are dropped with the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gvLocations_RowCellClick(object sender, RowCellClickEventArgs e)
        {
        }

        private void btnAddLocation_Click(object sender, EventArgs e)
        {
            // The current name is copied before the child dialog opens, so that dialog receives it
            // with the group.
            _group.GroupName = txtName.Text;
            AddLocationsToGroup form = new AddLocationsToGroup(_group, _settings, _mainRibbonControl);
            DialogResult res = form.ShowDialog();


            if (res == DialogResult.OK)
            {
                // Read after the child dialog has closed; only an OK result reaches this point.
                List<ResponseLocationGroup> locList = form._locationsList;
                if (_locationsList != null)
                {
                    // A picked row is appended only if no existing row has the same ChildId.
                    // Example: existing ChildIds {5, 7} and picked {7, 9} gives {5, 7, 9}. Because
                    // each appended row is checked against by the next ones, duplicates within the
                    // picked list also collapse to one.
                    foreach (ResponseLocationGroup location in locList)
                    {
                        int numOfChanges = 0;
                        foreach (ResponseLocationGroup loct in _locationsList)
                        {
                            if (location.ChildId == loct.ChildId)
                            {
                                numOfChanges++;
                            }
                        }

                        if (numOfChanges == 0)
                            _locationsList.Add(location);
                    }
                }
                else
                {
                    // With no list yet, the grid is still bound to InitGrid's empty list, so the
                    // picked list is adopted and bound directly. Captions and hidden columns are
                    // then applied again for the new binding.
                    _locationsList = locList;
                    gcLocations.DataSource = _locationsList;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvLocations);
                    gvLocations.OptionsView.ColumnAutoWidth = false;
                    gvLocations.ClearSelection();
                    string fileName = $"EditLocationGroups\\{gvLocations.Name}.xml";
                    GridLocalisation localization = new GridLocalisation();
                    localization.RenameAndHideColumns(gvLocations, columnCaptions, hiddenColumns, fileName);
                }

                // Rows appended to the bound list appear only after this refresh.
                gvLocations.RefreshData();
            }
        }

        private void gvLocations_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                // Drops the grid's default row menu items, leaving the delete item as the only
                // entry.
                menu.Items.Clear();
                int[] rows = gvLocations.GetSelectedRows();
                List<ResponseLocationGroup> selDocumentList = new List<ResponseLocationGroup>();
                for (int i = 0; i < rows.Length; i++)
                {
                    selDocumentList.Add((ResponseLocationGroup)gvLocations.GetRow(rows[i]));
                }
                // The Tag holds the rows selected when the menu opened; the click handler deletes
                // exactly those.
                menu.Items.Add(CreateSubMenuDeleteWarehouse(selDocumentList));
            }
        }

        DXMenuItem CreateSubMenuDeleteWarehouse(List<ResponseLocationGroup> selDocumentList)
        {
            DXMenuItem item = new DXMenuItem(ls.GetString("ViewLocationGroups_delete_warehouse"), new EventHandler(DeleteWarehouseItem_Click));
            item.Tag = selDocumentList;
            return item;
        }

        /// <summary>
        /// Iterates a copy, because removing from a List&lt;T&gt; while enumerating it throws. Rows
        /// are matched by ChildId: with ChildIds {5, 7, 9} and 7 selected, {5, 9} remain. The
        /// change is local until confirm posts the list.
        /// </summary>
        void DeleteWarehouseItem_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            List<ResponseLocationGroup> tmpList = new List<ResponseLocationGroup>();
            tmpList.AddRange(_locationsList);
            foreach (ResponseLocationGroup location in tmpList)
            {
                foreach (ResponseLocationGroup locationToDelete in (List<ResponseLocationGroup>)item.Tag)
                {
                    if (location.ChildId == locationToDelete.ChildId)
                    {
                        _locationsList.Remove(location);
                    }
                }
            }
            gvLocations.RefreshData();
        }

        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private TextEdit txtName;
        private LayoutControlItem lciName;
        private SimpleButton btnConfirm;
        private SimpleButton btnCancel;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit txtId;
        private LayoutControlItem lciId;
        private GridControl gcLocations;
        private GridView gvLocations;
        private SimpleButton btnAddWarehouse;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem2;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: ID and name rows, the add button, the grid, then the cancel and confirm
        /// buttons. Enter triggers confirm and Esc triggers cancel. The grid is read-only, with
        /// cell-based multi-selection and an auto-filter row. The add button's click runs
        /// btnAddLocation_Click. The design-time texts are replaced by LocaliseFormControls and
        /// LoadValues.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditLocationGroups));
            this.layoutControl1 = new LayoutControl();
            this.btnConfirm = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.txtName = new TextEdit();
            this.txtId = new TextEdit();
            this.gcLocations = new GridControl();
            this.gvLocations = new GridView();
            this.btnAddWarehouse = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lciName = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.lciId = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtId.Properties)).BeginInit();
            ((ISupportInitialize)(this.gcLocations)).BeginInit();
            ((ISupportInitialize)(this.gvLocations)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.lciName)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.lciId)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnConfirm);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.txtName);
            this.layoutControl1.Controls.Add(this.txtId);
            this.layoutControl1.Controls.Add(this.gcLocations);
            this.layoutControl1.Controls.Add(this.btnAddWarehouse);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(535, 64, 624, 494);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(700, 438);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new Point(352, 404);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(336, 22);
            this.btnConfirm.StyleController = this.layoutControl1;
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "Dodaj/Shrani";
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(12, 404);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(336, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Prekliči ";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // txtName
            // 
            this.txtName.Location = new Point(41, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(647, 20);
            this.txtName.StyleController = this.layoutControl1;
            this.txtName.TabIndex = 4;
            // 
            // txtId
            // 
            this.txtId.Location = new Point(41, 12);
            this.txtId.Name = "txtId";
            this.txtId.Properties.ReadOnly = true;
            this.txtId.Size = new Size(647, 20);
            this.txtId.StyleController = this.layoutControl1;
            this.txtId.TabIndex = 13;
            // 
            // gcLocations
            // 
            this.gcLocations.Location = new Point(12, 86);
            this.gcLocations.MainView = this.gvLocations;
            this.gcLocations.Name = "gcLocations";
            this.gcLocations.Size = new Size(676, 263);
            this.gcLocations.TabIndex = 14;
            this.gcLocations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLocations});
            // 
            // gvLocations
            // 
            this.gvLocations.GridControl = this.gcLocations;
            this.gvLocations.Name = "gvLocations";
            this.gvLocations.OptionsBehavior.Editable = false;
            this.gvLocations.OptionsBehavior.ReadOnly = true;
            this.gvLocations.OptionsClipboard.AllowCopy = DefaultBoolean.True;
            this.gvLocations.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
            this.gvLocations.OptionsSelection.MultiSelect = true;
            this.gvLocations.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gvLocations.OptionsView.ShowAutoFilterRow = true;
            this.gvLocations.OptionsView.ShowGroupPanel = false;
            this.gvLocations.RowCellClick += new RowCellClickEventHandler(this.gvLocations_RowCellClick);
            this.gvLocations.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gvLocations_PopupMenuShowing);
            // 
            // btnAddWarehouse
            // 
            this.btnAddWarehouse.ImageOptions.Image = ((Image)(resources.GetObject("btnAddWarehouse.ImageOptions.Image")));
            this.btnAddWarehouse.Location = new Point(560, 60);
            this.btnAddWarehouse.Name = "btnAddWarehouse";
            this.btnAddWarehouse.Size = new Size(128, 22);
            this.btnAddWarehouse.StyleController = this.layoutControl1;
            this.btnAddWarehouse.TabIndex = 16;
            this.btnAddWarehouse.Text = "Dodaj skladišče";
            this.btnAddWarehouse.Click += new EventHandler(this.btnAddLocation_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciName,
            this.layoutControlItem1,
            this.lciId,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(700, 438);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciName
            // 
            this.lciName.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciName.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            this.lciName.Control = this.txtName;
            this.lciName.Location = new Point(0, 24);
            this.lciName.Name = "lciName";
            this.lciName.Size = new Size(680, 24);
            this.lciName.Text = "Naziv";
            this.lciName.TextSize = new Size(26, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnCancel;
            this.layoutControlItem1.Location = new Point(0, 392);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(340, 26);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciId
            // 
            this.lciId.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciId.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
            this.lciId.Control = this.txtId;
            this.lciId.Location = new Point(0, 0);
            this.lciId.Name = "lciId";
            this.lciId.Size = new Size(680, 24);
            this.lciId.Text = "ID";
            this.lciId.TextSize = new Size(26, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gcLocations;
            this.layoutControlItem3.Location = new Point(0, 74);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(680, 267);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 341);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(680, 51);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnConfirm;
            this.layoutControlItem2.Location = new Point(340, 392);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(340, 26);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnAddWarehouse;
            this.layoutControlItem5.Location = new Point(548, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(132, 26);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new Point(0, 48);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(548, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem1";
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // EditLocationGroups
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(700, 438);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditLocationGroups";
            this.Text = "EditLocation";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtId.Properties)).EndInit();
            ((ISupportInitialize)(this.gcLocations)).EndInit();
            ((ISupportInitialize)(this.gvLocations)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.lciName)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.lciId)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
