/*
 * Shows a fixed-size dialog that searches location groups by name through a web API and returns
 * the group whose row the user double-clicks. The constructor builds the controls, creates the API
 * client, fills the column caption and hidden-column maps, gives the grid an empty typed list and
 * starts a first search. Filter rebuilds the query from the group-name box and reloads the grid.
 * After every successful load, the same caption and hidden-column maps are applied again. A
 * double-click on a data row stores that row in the public field and sets DialogResult to OK.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMS.Manager.Common.Settings;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Warehouse
{
    public class SearchWarehouseGroup : XtraForm
    {
        /// <summary>
        /// Grid layout key. InitGrid passes it to GridLocalisation, and the load method declares a
        /// local with the same value to build its XML path.
        /// </summary>
        private const string FormName = "ViewLocationGroups";

        private NavBarGroup navBarGroup1;
        private NavBarGroup navBarGroup2;
        private NavBarGroup navBarGroup3;
        private NavBarGroup navBarGroup4;
        private NavBarGroup navBarGroup5;
        private NavBarGroup groupFilterLocation;
        private NavBarGroupControlContainer navBarGroupControlContainer2;
        private NavBarGroupControlContainer navBarGroupControlContainer3;
        private PanelControl panelControl3;
        private LabelControl lblProductCode;
        private ButtonEdit beProductCode;
        private LabelControl lblProductSerialLot;
        private TextEdit txtProductSerialLot;
        private NavBarGroup groupFilterProduct;
        private PanelControl panelControl2;
        private LabelControl lblLocation;
        private TextEdit teSearchLocation;
        private CheckEdit ceEmptyLocationOnly;
        private CheckEdit ceLocationsWithStock;
        private CheckEdit ceFloorLocationOnly;
        private CheckEdit ceHideWarehouses;
        private SplitContainerControl splitContainerControl;
        private NavBarControl navBarFilter;
        private NavBarGroup navBarGroup6;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private PanelControl panelControl4;
        private TextEdit txtLocationGroupName;
        private LabelControl lblLocationGroupName;
        private PanelControl panelControl5;
        private SimpleButton btnClear;
        private SimpleButton btnExport;
        private SimpleButton btnFilter;
        private GridControl gcLocationGroups;
        private GridView gvLocationGroups;
        
        /// <summary>
        /// Built in the constructor with the settings and the service base path. Every request is a
        /// path relative to this client.
        /// </summary>
        private ApiService apiService = null;
        
        private WmsSettings _settings = null;
        /// <summary>
        /// Stays null until the first successful response. After that it is whatever the grid was
        /// last bound to.
        /// </summary>
        private List<ResponseLocationGroup> _locationGroupsList = null;
        private RibbonControl _mainRibbonControl = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Both collections are filled exactly once, from LocaliseFormControls. Dictionary.Add
        /// throws on a duplicate key, so filling them a second time on the same instance would
        /// fail.
        /// </summary>
        List<string> hiddenColumns = new List<string>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        /// <summary>
        /// Stays null unless a data row is double-clicked. It is public so it can be read once the
        /// dialog has closed with OK.
        /// </summary>
        public ResponseLocationGroup _selectedLocationGroup = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters here. The localiser must exist before LocaliseFormControls runs, and
        /// the controls must exist before anything touches them. The column maps must be filled
        /// before the first load, because that load applies them.
        /// </summary>
        public SearchWarehouseGroup(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            apiService = new ApiService(_settings, "/ManagerWarehouseApi.svc/");
            LocaliseFormControls();
            FillControls();
            InitGrid();

            // The name box is still empty at this point, so the first search sends an empty
            // parameter dictionary.
            getLocationGroupData(ParseFilterQueryForUrl());

            // This sets a static DevExpress default, so it affects every LayoutControl created
            // afterwards in the process, not only this form.
            DevExpress.XtraLayout.LayoutControl.AllowCustomizationDefaultValue = false;
        }

        private void FillControls()
        {

        }

        private void InitGrid()
        {
            // ForceInitialize makes the grid create its view before it is used. Binding an empty
            // List<ResponseLocationGroup> lets the grid know the row type before any data has
            // arrived.
            gcLocationGroups.ForceInitialize();
            gcLocationGroups.DataSource = new List<ResponseLocationGroup>();

            // Gives "gcLocationGroups.xml". The load method builds
            // "ViewLocationGroups\gvLocationGroups.xml" from the view name instead.
            string xmlFileName = gcLocationGroups.Name + ".xml";
            new GridLocalisation().InitGrid(gcLocationGroups, FormName, xmlFileName);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            getLocationGroupData(ParseFilterQueryForUrl());
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // This only resets the filter controls. The grid keeps its current rows until Filter
            // is clicked again.
            SearchFilterControls.Clear(navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // DataRowCount counts the rows currently shown by the view. 1000 rows export without a
            // question, while 1001 rows ask first. Both No and Cancel abort the export.
            if (gvLocationGroups.DataRowCount > 1000)
            {
                DialogResult r = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (r != DialogResult.Yes) return;
            }

            GridExporter ge = new GridExporter();
            // this.Name is "SearchWarehouseGroup", as set in InitializeComponent.
            ge.ShowPreview(gcLocationGroups, gvLocationGroups, this.Name);
        }

        private string ParseFilterQueryForUrl()
        {
            Dictionary<string, string> parametersForUrl = new Dictionary<string, string>();
            // The text is trimmed first, so a box holding only spaces adds no parameter. For
            // example, "  A1 " becomes the key "locationGroupName=" with the value "A1". The "="
            // is part of the key itself.
            if (!string.IsNullOrEmpty(txtLocationGroupName.Text.Trim())) parametersForUrl.Add("locationGroupName=", txtLocationGroupName.Text.Trim());

            return UriFriendly.getParameterString(parametersForUrl);
        }

        /// <summary>
        /// This is async void, so callers cannot await it. Every failure is handled inside. Code
        /// after each await resumes on the UI thread, which is what lets it touch the grid and
        /// cursor directly.
        /// </summary>
        private async void getLocationGroupData(string parametersUrl)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                gvLocationGroups.ShowLoadingPanel();

                // The parameter string is appended straight after the path, so the search path and
                // the query form a single string.
                System.Net.Http.HttpResponseMessage response = await apiService.Client.GetAsync("location_group/search" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = await response.Content.ReadAsStringAsync();
                    ResponseLocationList responseLocationList = JsonConvert.DeserializeObject<ResponseLocationList>(responseData);
                    // If the body deserializes to null, the grid gets an empty list. If the object
                    // exists but its list is null, that null is bound as the grid's data source.
                    if (responseLocationList != null) _locationGroupsList = responseLocationList.LocationGroupsList;
                    else _locationGroupsList = new List<ResponseLocationGroup>();


                    gcLocationGroups.DataSource = _locationGroupsList;

                    // prikazi skupno stevilo zapisov v Ribbonu
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvLocationGroups);

                    // Turning off auto width keeps each column's own width, so wide tables scroll
                    // horizontally instead of squeezing their columns.
                    gvLocationGroups.OptionsView.ColumnAutoWidth = false;

                    // Clearing the selection stops cells selected before the reload from staying
                    // highlighted.
                    gvLocationGroups.ClearSelection();

                    string FormName = "ViewLocationGroups";

                    string xmlFilePath = FormName + "\\" + gvLocationGroups.Name + ".xml";

                    // The rename-and-hide step runs after binding because the columns must exist
                    // first. The refresh then redraws the grid with the new captions and
                    // visibility.
                    new GridLocalisation().RenameAndHideColumns(gvLocationGroups, columnCaptions, hiddenColumns, xmlFilePath);
                    gcLocationGroups.RefreshDataSource();

                    this.Cursor = Cursors.Default;
                    gvLocationGroups.HideLoadingPanel();
                }
                else
                {
                    ExceptionDeserializer ed = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = ed.getErrorDetail(response);

                    gvLocationGroups.HideLoadingPanel();
                    // Only the error code from the response detail is shown to the user.
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // This catch covers network failures, bad JSON and grid errors alike. The cursor
                // and loading panel are reset here because the success branch never reached its
                // own reset.
                this.Cursor = Cursors.Default;
                gvLocationGroups.HideLoadingPanel();

                ExceptionDeserializer ed = new ExceptionDeserializer(ls);
                XtraMessageBox.Show(ed.getCatchErrorDetail(ex, null, "getLocationData"));
            }
        }
        
        private void LocaliseFormControls()
        {
            this.Text = ls.GetString("ViewLocationGroups_FormTitle");
            btnFilter.Text = ls.GetString("Button_btnFilter");
            btnClear.Text = ls.GetString("Button_btnClear");
            btnExport.Text = ls.GetString("Button_btnExport");

            groupFilterLocation.Caption = ls.GetString("ViewLocationGroups_groupFilterLocationGroups");
            lblLocationGroupName.Text = ls.GetString("ViewLocationGroups_lblLocationGroupName");
            // Because of these two calls, this method must run only once per form.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
            // Keys must match the bound property names exactly. GROUPID and GROUPNAME are the only
            // keys here that are not in hiddenColumns, so they are the captioned columns that stay
            // visible.
            columnCaptions.Add("GROUPID", ls.GetString("Column_ID"));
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

        private void SetHiddenColumns()
        {
            // Each entry must also be a key of columnCaptions, or the column is hidden without a
            // localised caption.
            hiddenColumns.Add("SELECTEDLOCATION");
            hiddenColumns.Add("CHILDID");
            hiddenColumns.Add("PARENTID");
            hiddenColumns.Add("NAME");
            hiddenColumns.Add("WEIGHT");
            hiddenColumns.Add("BARCODE");
            hiddenColumns.Add("ALTERNATE_CODE");
            hiddenColumns.Add("LOCATION_DESCRIPTION");
            hiddenColumns.Add("CODE");
            hiddenColumns.Add("ID_LOCATION_TYPE");
            hiddenColumns.Add("SYNC_WITH_ERP");
            hiddenColumns.Add("BLOCKADE");
            hiddenColumns.Add("ID_STATUS");
            hiddenColumns.Add("LOCALISED_STATUS");
            hiddenColumns.Add("SOURCE_WAREHOUSE");
            hiddenColumns.Add("TARGET_WAREHOUSE");
        }

        private void gvLocationGroups_DoubleClick(object sender, EventArgs e)
        {
            // The screen mouse position is converted to grid coordinates so the hit test can find
            // the row under the pointer.
            Point pt = gcLocationGroups.PointToClient(Control.MousePosition);
            GridHitInfo info = gvLocationGroups.CalcHitInfo(pt);

            // Check whether a row cell was double-clicked.  
            if (info.InRowCell)
            {
                // Check whether the clicked item is a data item.  
                int DataItem = info.RowHandle;
                // The auto-filter row is enabled in the designer setup. Its handle is excluded
                // here so that double-clicking it does not count as choosing a group.
                if (DataItem != GridControl.AutoFilterRowHandle)
                {
                    _selectedLocationGroup = (ResponseLocationGroup)gvLocationGroups.GetRow(DataItem);
                    // Setting DialogResult on a form shown modally closes it and returns OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog's layout. The left split panel holds the button panel on top and the
        /// nav bar with the group-name box below it. The right panel holds a read-only grid with
        /// cell multi-select and an auto-filter row. The three buttons and the grid double-click
        /// are wired to their handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchWarehouseGroup));
            this.groupFilterLocation = new NavBarGroup();
            this.navBarGroupControlContainer2 = new NavBarGroupControlContainer();
            this.navBarGroup1 = new NavBarGroup();
            this.navBarGroup2 = new NavBarGroup();
            this.navBarGroup3 = new NavBarGroup();
            this.navBarGroup4 = new NavBarGroup();
            this.navBarGroup5 = new NavBarGroup();
            this.navBarGroupControlContainer3 = new NavBarGroupControlContainer();
            this.panelControl3 = new PanelControl();
            this.lblProductCode = new LabelControl();
            this.beProductCode = new ButtonEdit();
            this.lblProductSerialLot = new LabelControl();
            this.txtProductSerialLot = new TextEdit();
            this.groupFilterProduct = new NavBarGroup();
            this.panelControl2 = new PanelControl();
            this.lblLocation = new LabelControl();
            this.teSearchLocation = new TextEdit();
            this.ceEmptyLocationOnly = new CheckEdit();
            this.ceLocationsWithStock = new CheckEdit();
            this.ceFloorLocationOnly = new CheckEdit();
            this.ceHideWarehouses = new CheckEdit();
            this.splitContainerControl = new SplitContainerControl();
            this.navBarFilter = new NavBarControl();
            this.navBarGroup6 = new NavBarGroup();
            this.navBarGroupControlContainer1 = new NavBarGroupControlContainer();
            this.panelControl4 = new PanelControl();
            this.txtLocationGroupName = new TextEdit();
            this.lblLocationGroupName = new LabelControl();
            this.panelControl5 = new PanelControl();
            this.btnClear = new SimpleButton();
            this.btnExport = new SimpleButton();
            this.btnFilter = new SimpleButton();
            this.gcLocationGroups = new GridControl();
            this.gvLocationGroups = new GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerialLot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEmptyLocationOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocationsWithStock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFloorLocationOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideWarehouses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcLocationGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocationGroups)).BeginInit();
            this.SuspendLayout();
            // 
            // groupFilterLocation
            // 
            this.groupFilterLocation.Caption = "Filter lokacij";
            this.groupFilterLocation.ControlContainer = this.navBarGroupControlContainer2;
            this.groupFilterLocation.Expanded = true;
            this.groupFilterLocation.GroupClientHeight = 131;
            this.groupFilterLocation.GroupStyle = NavBarGroupStyle.ControlContainer;
            this.groupFilterLocation.Name = "groupFilterLocation";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new Size(191, 131);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // navBarGroup4
            // 
            this.navBarGroup4.Name = "navBarGroup4";
            // 
            // navBarGroup5
            // 
            this.navBarGroup5.Name = "navBarGroup5";
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new Size(191, 98);
            this.navBarGroupControlContainer3.TabIndex = 3;
            // 
            // panelControl3
            // 
            this.panelControl3.Dock = DockStyle.Fill;
            this.panelControl3.Location = new Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new Size(191, 98);
            this.panelControl3.TabIndex = 1;
            // 
            // lblProductCode
            // 
            this.lblProductCode.Dock = DockStyle.Top;
            this.lblProductCode.Location = new Point(2, 2);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new Padding(5);
            this.lblProductCode.Size = new Size(68, 23);
            this.lblProductCode.TabIndex = 10;
            // 
            // beProductCode
            // 
            this.beProductCode.Dock = DockStyle.Top;
            this.beProductCode.Location = new Point(2, 25);
            this.beProductCode.Name = "beProductCode";
            this.beProductCode.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.beProductCode.Size = new Size(187, 20);
            this.beProductCode.TabIndex = 14;
            // 
            // lblProductSerialLot
            // 
            this.lblProductSerialLot.Dock = DockStyle.Top;
            this.lblProductSerialLot.Location = new Point(2, 45);
            this.lblProductSerialLot.Name = "lblProductSerialLot";
            this.lblProductSerialLot.Padding = new Padding(5);
            this.lblProductSerialLot.Size = new Size(67, 23);
            this.lblProductSerialLot.TabIndex = 12;
            // 
            // txtProductSerialLot
            // 
            this.txtProductSerialLot.Dock = DockStyle.Top;
            this.txtProductSerialLot.Location = new Point(2, 68);
            this.txtProductSerialLot.Name = "txtProductSerialLot";
            this.txtProductSerialLot.Properties.ReadOnly = true;
            this.txtProductSerialLot.Size = new Size(187, 20);
            this.txtProductSerialLot.TabIndex = 13;
            // 
            // groupFilterProduct
            // 
            this.groupFilterProduct.Caption = "Filter artiklov";
            this.groupFilterProduct.ControlContainer = this.navBarGroupControlContainer3;
            this.groupFilterProduct.Expanded = true;
            this.groupFilterProduct.GroupClientHeight = 98;
            this.groupFilterProduct.GroupStyle = NavBarGroupStyle.ControlContainer;
            this.groupFilterProduct.Name = "groupFilterProduct";
            // 
            // panelControl2
            // 
            this.panelControl2.Dock = DockStyle.Fill;
            this.panelControl2.Location = new Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(191, 131);
            this.panelControl2.TabIndex = 0;
            // 
            // lblLocation
            // 
            this.lblLocation.Dock = DockStyle.Top;
            this.lblLocation.Location = new Point(2, 2);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Padding = new Padding(5);
            this.lblLocation.Size = new Size(96, 23);
            this.lblLocation.TabIndex = 11;
            // 
            // teSearchLocation
            // 
            this.teSearchLocation.Dock = DockStyle.Top;
            this.teSearchLocation.Location = new Point(2, 25);
            this.teSearchLocation.Name = "teSearchLocation";
            this.teSearchLocation.Size = new Size(187, 20);
            this.teSearchLocation.TabIndex = 0;
            // 
            // ceEmptyLocationOnly
            // 
            this.ceEmptyLocationOnly.Dock = DockStyle.Top;
            this.ceEmptyLocationOnly.Location = new Point(2, 45);
            this.ceEmptyLocationOnly.Name = "ceEmptyLocationOnly";
            this.ceEmptyLocationOnly.Properties.AutoHeight = false;
            this.ceEmptyLocationOnly.Properties.AutoWidth = true;
            this.ceEmptyLocationOnly.Properties.Caption = "Prikaži samo prazne lokacije";
            this.ceEmptyLocationOnly.Size = new Size(187, 19);
            this.ceEmptyLocationOnly.TabIndex = 8;
            // 
            // ceLocationsWithStock
            // 
            this.ceLocationsWithStock.Dock = DockStyle.Top;
            this.ceLocationsWithStock.Location = new Point(2, 64);
            this.ceLocationsWithStock.Name = "ceLocationsWithStock";
            this.ceLocationsWithStock.Properties.AutoHeight = false;
            this.ceLocationsWithStock.Properties.AutoWidth = true;
            this.ceLocationsWithStock.Properties.Caption = "Prikaži lokacije z zalogo";
            this.ceLocationsWithStock.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.ceLocationsWithStock.Size = new Size(187, 19);
            this.ceLocationsWithStock.TabIndex = 9;
            // 
            // ceFloorLocationOnly
            // 
            this.ceFloorLocationOnly.Dock = DockStyle.Top;
            this.ceFloorLocationOnly.EditValue = true;
            this.ceFloorLocationOnly.Location = new Point(2, 83);
            this.ceFloorLocationOnly.Name = "ceFloorLocationOnly";
            this.ceFloorLocationOnly.Properties.AutoHeight = false;
            this.ceFloorLocationOnly.Properties.AutoWidth = true;
            this.ceFloorLocationOnly.Properties.Caption = "Prikaži samo talne lokacije";
            this.ceFloorLocationOnly.Size = new Size(187, 19);
            this.ceFloorLocationOnly.TabIndex = 6;
            // 
            // ceHideWarehouses
            // 
            this.ceHideWarehouses.Dock = DockStyle.Top;
            this.ceHideWarehouses.EditValue = true;
            this.ceHideWarehouses.Location = new Point(2, 102);
            this.ceHideWarehouses.Name = "ceHideWarehouses";
            this.ceHideWarehouses.Properties.AutoHeight = false;
            this.ceHideWarehouses.Properties.AutoWidth = true;
            this.ceHideWarehouses.Properties.Caption = "Skrij skladišča";
            this.ceHideWarehouses.Size = new Size(187, 19);
            this.ceHideWarehouses.TabIndex = 7;
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = DockStyle.Fill;
            this.splitContainerControl.Location = new Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new Padding(6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl5);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcLocationGroups);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new Size(932, 537);
            this.splitContainerControl.SplitterPosition = 193;
            this.splitContainerControl.TabIndex = 7;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.navBarGroup6;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new NavBarGroup[] {
            this.navBarGroup6});
            this.navBarFilter.Location = new Point(0, 102);
            this.navBarFilter.Margin = new Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 193;
            this.navBarFilter.Padding = new Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new Size(193, 423);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // navBarGroup6
            // 
            this.navBarGroup6.Caption = "Filter skupin";
            this.navBarGroup6.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup6.Expanded = true;
            this.navBarGroup6.GroupClientHeight = 57;
            this.navBarGroup6.GroupStyle = NavBarGroupStyle.ControlContainer;
            this.navBarGroup6.Name = "navBarGroup6";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl4);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new Size(193, 57);
            this.navBarGroupControlContainer1.TabIndex = 1;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.txtLocationGroupName);
            this.panelControl4.Controls.Add(this.lblLocationGroupName);
            this.panelControl4.Dock = DockStyle.Fill;
            this.panelControl4.Location = new Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new Size(193, 57);
            this.panelControl4.TabIndex = 0;
            // 
            // txtLocationGroupName
            // 
            this.txtLocationGroupName.Dock = DockStyle.Top;
            this.txtLocationGroupName.Location = new Point(2, 25);
            this.txtLocationGroupName.Name = "txtLocationGroupName";
            this.txtLocationGroupName.Size = new Size(189, 20);
            this.txtLocationGroupName.TabIndex = 25;
            // 
            // lblLocationGroupName
            // 
            this.lblLocationGroupName.Dock = DockStyle.Top;
            this.lblLocationGroupName.Location = new Point(2, 2);
            this.lblLocationGroupName.Name = "lblLocationGroupName";
            this.lblLocationGroupName.Padding = new Padding(5);
            this.lblLocationGroupName.Size = new Size(79, 23);
            this.lblLocationGroupName.TabIndex = 26;
            this.lblLocationGroupName.Text = "Naziv skupine:";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.btnClear);
            this.panelControl5.Controls.Add(this.btnExport);
            this.panelControl5.Controls.Add(this.btnFilter);
            this.panelControl5.Dock = DockStyle.Top;
            this.panelControl5.Location = new Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new Size(193, 102);
            this.panelControl5.TabIndex = 2;
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = true;
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClear.Location = new Point(13, 53);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(81, 36);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Odstrani vse filtre";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Options.UseTextOptions = true;
            this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExport.Location = new Point(100, 53);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(81, 36);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Izvozi trenutni pogled";
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new Size(168, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new EventHandler(this.btnFilter_Click);
            // 
            // gcLocationGroups
            // 
            this.gcLocationGroups.Dock = DockStyle.Fill;
            this.gcLocationGroups.Location = new Point(0, 0);
            this.gcLocationGroups.MainView = this.gvLocationGroups;
            this.gcLocationGroups.Name = "gcLocationGroups";
            this.gcLocationGroups.Size = new Size(717, 525);
            this.gcLocationGroups.TabIndex = 4;
            this.gcLocationGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLocationGroups});
            // 
            // gvLocationGroups
            // 
            this.gvLocationGroups.GridControl = this.gcLocationGroups;
            this.gvLocationGroups.Name = "gvLocationGroups";
            this.gvLocationGroups.OptionsBehavior.Editable = false;
            this.gvLocationGroups.OptionsBehavior.ReadOnly = true;
            this.gvLocationGroups.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvLocationGroups.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvLocationGroups.OptionsSelection.MultiSelect = true;
            this.gvLocationGroups.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gvLocationGroups.OptionsView.ShowAutoFilterRow = true;
            this.gvLocationGroups.OptionsView.ShowGroupPanel = false;
            this.gvLocationGroups.DoubleClick += new EventHandler(this.gvLocationGroups_DoubleClick);
            // 
            // SearchWarehouseGroup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(932, 537);
            this.Controls.Add(this.splitContainerControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((Icon)(resources.GetObject("SearchWarehouseGroup.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchWarehouseGroup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Išči skupino skladišč";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductSerialLot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teSearchLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEmptyLocationOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLocationsWithStock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFloorLocationOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceHideWarehouses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcLocationGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLocationGroups)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
