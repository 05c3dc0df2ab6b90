/*
 * Shows hard reservations from the manager API in a read-only DevExpress grid, with a side panel
 * that filters by product code, warehouse and a row limit. The constructor localises the labels,
 * builds the caption and hidden-column tables, fills the row-limit combo and then loads the grid
 * at once. ParseFilterQueryForUrl turns the filter controls into a query string. getProductHistory
 * sends it, binds the returned list to the grid and renames or hides columns. The lookup dialogs
 * fill the product boxes and store the chosen location in the warehouse editor's Tag, which the
 * filter reads back.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using WMS.Domain.Manager;
using WMS.Domain.Manager.Internal;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Documents
{
    /// <summary>
    /// WinForms window whose layout is built in code by InitializeComponent rather than in a
    /// separate designer file.
    /// </summary>
    public class ViewHardReservations : Form
    {
        private const string FormName = "HardReservations";
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private Product _product = null;

        /// <summary>
        /// Looks up texts for the culture in the settings; used for labels, column captions and
        /// error messages.
        /// </summary>
        private LocalisedString ls = null;

        private List<ResponseProductHistory> _responseProductHistoryList = null;

        /// <summary>
        /// Column names to hide after each load, filled once by SetHiddenColumns.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps grid column names to localised captions, filled once by SetColumnCaptions and
        /// reused on every load.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private ApiService apiService = null;

        /// <summary>
        /// Order matters here. LocaliseFormControls must fill the caption and hidden-column tables
        /// before the first load uses them. FillControls must select the first row limit before
        /// ParseFilterQueryForUrl reads it, so the first load asks for 1000 rows.
        /// LocaliseFormControls also replaces the title that InitializeComponent set from FormName.
        /// </summary>
        public ViewHardReservations(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // Every request path, such as "hardReservations/get", is relative to this service
            // path.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            ls = new LocalisedString(_settings.CInfo);

            InitializeComponent();
            LocaliseFormControls();
            FillControls();
            InitGrid();
        }

        /// <summary>
        /// Builds the query from the current filter values; a filter that is empty or unset adds no
        /// parameter. Example: a product code of " AB1 " is sent trimmed as AB1. Choosing "5000"
        /// adds numberOfRows with that text. Choosing the last combo entry sends no row limit.
        /// </summary>
        private string ParseFilterQueryForUrl()
        {
            var parameters = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(txtProductCode.Text.Trim()))
                parameters.Add("productCode=", txtProductCode.Text.Trim());

            // Tag is set only by the warehouse lookup dialog and is cast to Location, so nothing
            // else may be stored there.
            if (txtWarehouseCode.Tag != null)
                parameters.Add("warehouseId=", ((WMS.Domain.Manager.Internal.Location)txtWarehouseCode.Tag).location_id.ToString());

            // The last combo item is the show-all entry, so any other choice sends its text as the
            // row count.
            if (cbShowNumberOfRows.SelectedIndex != cbShowNumberOfRows.Properties.Items.Count - 1)
                parameters.Add("numberOfRows=", cbShowNumberOfRows.SelectedItem.ToString());

            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// async void, so callers such as the Filter button do not wait for it. It fetches hard
        /// reservations for the given query string, binds them to the grid and shows a message on
        /// failure. The cursor changes to AppStarting while the request runs and is reset on the
        /// success path, the error-status path and the exception path.
        /// </summary>
        private async void getProductHistory(string parametersUrl)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                HttpResponseMessage response = await apiService.Client.GetAsync("hardReservations/get" + parametersUrl);

                if (response.IsSuccessStatusCode)
                {
                    // .Result blocks the UI thread until the body has been read.
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    List<HardReservations> hardReservations = Newtonsoft.Json.JsonConvert.DeserializeObject<List<HardReservations>>(responseData);

                    Cursor = Cursors.Default;

                    // Replaces the whole data source, so each filter run discards the previous
                    // rows.
                    gcViewHardReservations.DataSource = hardReservations;

                    // The file name comes from the view's name, giving
                    // ViewHardReservations\gvViewHardReservations.xml relative to the working
                    // directory.
                    string xmlFilePath = $"ViewHardReservations\\{gvViewHardReservations.Name}.xml";

                    GridLocalisation gridLocalisation = new GridLocalisation();
                    // Runs after binding, so it works on the columns produced for the new data.
                    gridLocalisation.RenameAndHideColumns(gvViewHardReservations, columnCaptions, hiddenColumns, xmlFilePath);
                }
                else
                {
                    // A non-success status shows only the error code taken from the response; the
                    // grid keeps its old rows.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Catches failures from the request, the body read and the JSON parse, and shows
                // them in a message box.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDashboardSettingAsync"));
            }
        }

        /// <summary>
        /// First load, using the defaults FillControls has just set.
        /// </summary>
        private void InitGrid()
        {
            getProductHistory(ParseFilterQueryForUrl());
        }



        /// <summary>
        /// Also fills the column tables, so the constructor must call it exactly once, before
        /// InitGrid.
        /// </summary>
        private void LocaliseFormControls()
        {
            //Texts
            Text = ls.GetString("ViewHardReservations_FormTitle");

            //Buttons
            btnFilter.Text = ls.GetString("ViewDocuments_btnFilter");
            btnClear.Text = ls.GetString("ViewDocuments_btnClear");
            btnExport.Text = ls.GetString("ViewDocuments_btnExport");

            //Filter
            lblProductCode.Text = ls.GetString("ViewDocuments_lblProductCode");
            lblProductName.Text = ls.GetString("ViewDocuments_lblProductName");
            lblProductDefaultBarcode.Text = ls.GetString("ViewDocuments_lblProductDefaultBarcode");
            lblProductComparisonCode.Text = ls.GetString("ViewDocuments_lblProductComparisonCode");
            lblShowNumberOfRows.Text = ls.GetString("ViewDocuments_lblShowNumberOfRows");
            lblWarehouseCode.Text = ls.GetString("ViewDocuments_lblWarehouseCode");
            groupFilter.Caption = ls.GetString("Filter_GROUP_FILTER");

            //Setting columns captions
            SetColumnCaptions();

            //Setting hidden columns
            SetHiddenColumns();

        }


        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so calling this a second time would throw.
        /// Keys must match the grid's column names exactly.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ERP_HEAD", ls.GetString("HardReservations_ERP_HEAD"));
            columnCaptions.Add("ERP_INSERT_DATE", ls.GetString("HardReservations_ERP_INSERT_DATE"));
            columnCaptions.Add("INSERT_DATE", ls.GetString("HardReservations_INSERT_DATE"));
            columnCaptions.Add("DAYS_FOR_PAYMENT", ls.GetString("HardReservations_DAYS_FOR_PAYMENT"));
            columnCaptions.Add("HARD_RESERVATION", ls.GetString("HardReservations_HARD_RESERVATION"));
            columnCaptions.Add("LOCATION_NAME", ls.GetString("HardReservations_LOCATION_NAME"));
            columnCaptions.Add("CUSTOMER_NAME", ls.GetString("HardReservations_CUSTOMER_NAME"));
            columnCaptions.Add("NOTE", ls.GetString("HardReservations_NOTE"));
            columnCaptions.Add("INTERNAL_NOTE", ls.GetString("HardReservations_INTERNAL_NOTE"));
            columnCaptions.Add("CONTACT_PERSON", ls.GetString("HardReservations_CONTACT_PERSON"));
            columnCaptions.Add("CONTACT_PERSON_PAYER", ls.GetString("HardReservations_CONTACT_PERSON_PAYER"));
            columnCaptions.Add("EXPECTED_DELIVERY_DATE", ls.GetString("HardReservations_EXPECTED_DELIVERY_DATE"));
            columnCaptions.Add("PAYMENT_SUM_AMOUNT", ls.GetString("HardReservations_PAYMENT_SUM_AMOUNT"));
            columnCaptions.Add("ERP_POSITION_NUMBER", ls.GetString("HardReservations_ERP_POSITION_NUMBER"));
            columnCaptions.Add("EXPECTED_AMOUNT", ls.GetString("HardReservations_EXPECTED_AMOUNT"));
            columnCaptions.Add("AVAILABLE_AMOUNT", ls.GetString("HardReservations_AVAILABLE_AMOUNT"));
            columnCaptions.Add("PROCESSED_AMOUNT", ls.GetString("HardReservations_PROCESSED_AMOUNT"));
            columnCaptions.Add("ORDERED_AMOUNT", ls.GetString("HardReservations_ORDERED_AMOUNT"));
            columnCaptions.Add("CODE", ls.GetString("HardReservations_CODE"));
            columnCaptions.Add("AMOUNT_IN_PACK", ls.GetString("HardReservations_AMOUNT_IN_PACK"));
            columnCaptions.Add("AMOUNT_IN_PACK_2", ls.GetString("HardReservations_AMOUNT_IN_PACK_2"));
            columnCaptions.Add("NAME", ls.GetString("HardReservations_NAME"));
            columnCaptions.Add("DESCRIPTION", ls.GetString("HardReservations_DESCRIPTION"));
            columnCaptions.Add("FRAGILE", ls.GetString("HardReservations_FRAGILE"));
            columnCaptions.Add("SUPPLIER_ERP_CODE", ls.GetString("HardReservations_SUPPLIER_ERP_CODE"));
        }



        /// <summary>
        /// A name may appear in both lists; DAYS_FOR_PAYMENT and NOTE, for example, have captions
        /// and are still hidden.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID_PICKING_HEAD");
            hiddenColumns.Add("ID_LOCATION_FROM");
            hiddenColumns.Add("ID_CUSTOMER");
            hiddenColumns.Add("DAYS_FOR_PAYMENT");
            hiddenColumns.Add("NOTE");
            hiddenColumns.Add("CONTACT_PERSON");
            hiddenColumns.Add("CONTACT_PERSON_PAYER");
            hiddenColumns.Add("AMOUNT_IN_PACK");
            hiddenColumns.Add("AMOUNT_IN_PACK_2");
            hiddenColumns.Add("DESCRIPTION");
            hiddenColumns.Add("FRAGILE");
            hiddenColumns.Add("PAYMENT_SUM_AMOUNT");
            hiddenColumns.Add("INTERNAL_NOTE");
            hiddenColumns.Add("ERP_POSITION_NUMBER");
            hiddenColumns.Add("AVAILABLE_AMOUNT");
        }

        private void FillControls()
        {
            FillNumberOfRows();
        }

        /// <summary>
        /// BeginUpdate and EndUpdate batch the item changes, and finally makes sure EndUpdate runs
        /// even if adding an item throws. Keep the show-all entry last, because
        /// ParseFilterQueryForUrl identifies it by its position.
        /// </summary>
        private void FillNumberOfRows()
        {
            cbShowNumberOfRows.Properties.Items.BeginUpdate();
            try
            {
                cbShowNumberOfRows.Properties.Items.Add("1000");
                cbShowNumberOfRows.Properties.Items.Add("5000");
                cbShowNumberOfRows.Properties.Items.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                cbShowNumberOfRows.Properties.Items.EndUpdate();
            }

            cbShowNumberOfRows.SelectedIndex = 0;
        }

        private void txtProductCode_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the grid with whatever the filter controls hold now.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            getProductHistory(ParseFilterQueryForUrl());
        }

        /// <summary>
        /// Only resets the filter controls; the grid keeps its rows until Filter is pressed again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(this.navBarFilter);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // More than 1000 rows asks for confirmation first; for example, with 1500 rows, No or
            // Cancel stops before the preview opens.
            if (gvViewHardReservations.DataRowCount > 1000)
            {
                DialogResult result = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);

                if (result != DialogResult.Yes)
                    return;
            }

            GridExporter exporter = new GridExporter();
            exporter.ShowPreview(gcViewHardReservations, gvViewHardReservations, this.Name);
        }

        /// <summary>
        /// Opens the product lookup. After OK, a null or empty product field becomes "" in its box.
        /// Only the code box feeds the filter; the name, barcode and comparison boxes are read-only
        /// and show the choice.
        /// </summary>
        private void txtProductCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchProduct searchProduct = new SearchProduct(_settings))
            {
                if (searchProduct.ShowDialog(this) == DialogResult.OK)
                {
                    txtProductCode.Text = !string.IsNullOrEmpty(searchProduct._selectedProduct.code) ? searchProduct._selectedProduct.code : "";
                    txtProductName.Text = !string.IsNullOrEmpty(searchProduct._selectedProduct.name) ? searchProduct._selectedProduct.name : "";
                    txtProductDefaultBarcode.Text = !string.IsNullOrEmpty(searchProduct._selectedProduct.product_barcode_barcode) ? searchProduct._selectedProduct.product_barcode_barcode : "";
                    txtProductComparisonCode.Text = !string.IsNullOrEmpty(searchProduct._selectedProduct.comparison_code) ? searchProduct._selectedProduct.comparison_code : "";
                }
            }
        }

        /// <summary>
        /// The text editor is hidden, so this dialog is the only way to set a warehouse. The
        /// selected Location goes into Tag, where ParseFilterQueryForUrl reads it, and its name is
        /// shown as the text.
        /// </summary>
        private void txtWarehouseCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SearchLocation searchLocation = new SearchLocation(_settings, "", true, null, null, "", ""))
            {
                if (searchLocation.ShowDialog(this) == DialogResult.OK)
                {
                    txtWarehouseCode.Tag = searchLocation._selectedLocation;
                    txtWarehouseCode.Text = searchLocation._selectedLocation.name;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container if it holds anything, then lets the base Form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the split layout: buttons, row limit and filter fields on the left, the grid on
        /// the right. The grid view is set to read-only, allows multi-cell selection and copying
        /// without headers, and shows a footer.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarFilter = new DevExpress.XtraNavBar.NavBarControl();
            this.groupFilter = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtWarehouseCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblWarehouseCode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductComparisonCode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductComparisonCode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductDefaultBarcode = new DevExpress.XtraEditors.TextEdit();
            this.lblProductDefaultBarcode = new DevExpress.XtraEditors.LabelControl();
            this.txtProductName = new DevExpress.XtraEditors.TextEdit();
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.txtProductCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblProductCode = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.cbShowNumberOfRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShowNumberOfRows = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.gcViewHardReservations = new DevExpress.XtraGrid.GridControl();
            this.gvViewHardReservations = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).BeginInit();
            this.splitContainerControl.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).BeginInit();
            this.splitContainerControl.Panel2.SuspendLayout();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).BeginInit();
            this.navBarFilter.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductComparisonCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductDefaultBarcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcViewHardReservations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewHardReservations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            this.splitContainerControl.Padding = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.splitContainerControl.Panel1.Controls.Add(this.navBarFilter);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl5);
            this.splitContainerControl.Panel1.Controls.Add(this.panelControl4);
            this.splitContainerControl.Panel1.Text = "Panel1";
            this.splitContainerControl.Panel2.Controls.Add(this.gcViewHardReservations);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(896, 647);
            this.splitContainerControl.SplitterPosition = 169;
            this.splitContainerControl.TabIndex = 2;
            this.splitContainerControl.Text = "splitContainerControl1";
            // 
            // navBarFilter
            // 
            this.navBarFilter.ActiveGroup = this.groupFilter;
            this.navBarFilter.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarFilter.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.groupFilter});
            this.navBarFilter.Location = new System.Drawing.Point(0, 151);
            this.navBarFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.navBarFilter.Name = "navBarFilter";
            this.navBarFilter.OptionsNavPane.ExpandedWidth = 169;
            this.navBarFilter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.navBarFilter.Size = new System.Drawing.Size(169, 484);
            this.navBarFilter.TabIndex = 3;
            this.navBarFilter.Text = "navBarControl1";
            // 
            // groupFilter
            // 
            this.groupFilter.Caption = "Filter";
            this.groupFilter.ControlContainer = this.navBarGroupControlContainer1;
            this.groupFilter.Expanded = true;
            this.groupFilter.GroupClientHeight = 229;
            this.groupFilter.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.groupFilter.Name = "groupFilter";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.panelControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(169, 229);
            this.navBarGroupControlContainer1.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txtWarehouseCode);
            this.panelControl1.Controls.Add(this.lblWarehouseCode);
            this.panelControl1.Controls.Add(this.txtProductComparisonCode);
            this.panelControl1.Controls.Add(this.lblProductComparisonCode);
            this.panelControl1.Controls.Add(this.txtProductDefaultBarcode);
            this.panelControl1.Controls.Add(this.lblProductDefaultBarcode);
            this.panelControl1.Controls.Add(this.txtProductName);
            this.panelControl1.Controls.Add(this.lblProductName);
            this.panelControl1.Controls.Add(this.txtProductCode);
            this.panelControl1.Controls.Add(this.lblProductCode);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(169, 229);
            this.panelControl1.TabIndex = 0;
            // 
            // txtWarehouseCode
            // 
            this.txtWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtWarehouseCode.Location = new System.Drawing.Point(2, 197);
            this.txtWarehouseCode.Name = "txtWarehouseCode";
            this.txtWarehouseCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtWarehouseCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.txtWarehouseCode.Size = new System.Drawing.Size(165, 20);
            this.txtWarehouseCode.TabIndex = 9;
            this.txtWarehouseCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtWarehouseCode_ButtonClick);
            // 
            // lblWarehouseCode
            // 
            this.lblWarehouseCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarehouseCode.Location = new System.Drawing.Point(2, 174);
            this.lblWarehouseCode.Name = "lblWarehouseCode";
            this.lblWarehouseCode.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblWarehouseCode.Size = new System.Drawing.Size(55, 23);
            this.lblWarehouseCode.TabIndex = 10;
            this.lblWarehouseCode.Text = "Skladišče:";
            // 
            // txtProductComparisonCode
            // 
            this.txtProductComparisonCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductComparisonCode.Location = new System.Drawing.Point(2, 154);
            this.txtProductComparisonCode.Name = "txtProductComparisonCode";
            this.txtProductComparisonCode.Properties.ReadOnly = true;
            this.txtProductComparisonCode.Size = new System.Drawing.Size(165, 20);
            this.txtProductComparisonCode.TabIndex = 18;
            // 
            // lblProductComparisonCode
            // 
            this.lblProductComparisonCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductComparisonCode.Location = new System.Drawing.Point(2, 131);
            this.lblProductComparisonCode.Name = "lblProductComparisonCode";
            this.lblProductComparisonCode.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblProductComparisonCode.Size = new System.Drawing.Size(104, 23);
            this.lblProductComparisonCode.TabIndex = 17;
            this.lblProductComparisonCode.Text = "Koda za primerjavo:";
            // 
            // txtProductDefaultBarcode
            // 
            this.txtProductDefaultBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductDefaultBarcode.Location = new System.Drawing.Point(2, 111);
            this.txtProductDefaultBarcode.Name = "txtProductDefaultBarcode";
            this.txtProductDefaultBarcode.Properties.ReadOnly = true;
            this.txtProductDefaultBarcode.Size = new System.Drawing.Size(165, 20);
            this.txtProductDefaultBarcode.TabIndex = 16;
            // 
            // lblProductDefaultBarcode
            // 
            this.lblProductDefaultBarcode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductDefaultBarcode.Location = new System.Drawing.Point(2, 88);
            this.lblProductDefaultBarcode.Name = "lblProductDefaultBarcode";
            this.lblProductDefaultBarcode.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblProductDefaultBarcode.Size = new System.Drawing.Size(65, 23);
            this.lblProductDefaultBarcode.TabIndex = 15;
            this.lblProductDefaultBarcode.Text = "Črtna koda:";
            // 
            // txtProductName
            // 
            this.txtProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductName.Location = new System.Drawing.Point(2, 68);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Properties.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(165, 20);
            this.txtProductName.TabIndex = 2;
            // 
            // lblProductName
            // 
            this.lblProductName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductName.Location = new System.Drawing.Point(2, 45);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblProductName.Size = new System.Drawing.Size(70, 23);
            this.lblProductName.TabIndex = 2;
            this.lblProductName.Text = "Naziv artikla:";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtProductCode.Location = new System.Drawing.Point(2, 25);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.txtProductCode.Size = new System.Drawing.Size(165, 20);
            this.txtProductCode.TabIndex = 19;
            this.txtProductCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtProductCode_ButtonClick);
            this.txtProductCode.EditValueChanged += new System.EventHandler(this.txtProductCode_EditValueChanged);
            // 
            // lblProductCode
            // 
            this.lblProductCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductCode.Location = new System.Drawing.Point(2, 2);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblProductCode.Size = new System.Drawing.Size(66, 23);
            this.lblProductCode.TabIndex = 0;
            this.lblProductCode.Text = "Šifra artikla:";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.cbShowNumberOfRows);
            this.panelControl5.Controls.Add(this.lblShowNumberOfRows);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 102);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(169, 49);
            this.panelControl5.TabIndex = 4;
            // 
            // cbShowNumberOfRows
            // 
            this.cbShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbShowNumberOfRows.Location = new System.Drawing.Point(2, 25);
            this.cbShowNumberOfRows.Name = "cbShowNumberOfRows";
            this.cbShowNumberOfRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbShowNumberOfRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbShowNumberOfRows.Size = new System.Drawing.Size(165, 20);
            this.cbShowNumberOfRows.TabIndex = 21;
            // 
            // lblShowNumberOfRows
            // 
            this.lblShowNumberOfRows.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblShowNumberOfRows.Location = new System.Drawing.Point(2, 2);
            this.lblShowNumberOfRows.Name = "lblShowNumberOfRows";
            this.lblShowNumberOfRows.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblShowNumberOfRows.Size = new System.Drawing.Size(106, 23);
            this.lblShowNumberOfRows.TabIndex = 20;
            this.lblShowNumberOfRows.Text = "Št. prikazanih vrstic:";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnClear);
            this.panelControl4.Controls.Add(this.btnExport);
            this.panelControl4.Controls.Add(this.btnFilter);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(169, 102);
            this.panelControl4.TabIndex = 2;
            // 
            // btnClear
            // 
            this.btnClear.Appearance.Options.UseTextOptions = true;
            this.btnClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClear.Location = new System.Drawing.Point(11, 53);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 36);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Odstrani vse filtre";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Options.UseTextOptions = true;
            this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnExport.Location = new System.Drawing.Point(88, 53);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(70, 36);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Izvozi trenutni pogled";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(11, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(147, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // gcViewHardReservations
            // 
            this.gcViewHardReservations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcViewHardReservations.Location = new System.Drawing.Point(0, 0);
            this.gcViewHardReservations.MainView = this.gvViewHardReservations;
            this.gcViewHardReservations.Name = "gcViewHardReservations";
            this.gcViewHardReservations.Size = new System.Drawing.Size(707, 635);
            this.gcViewHardReservations.TabIndex = 0;
            this.gcViewHardReservations.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvViewHardReservations,
            this.gridView1});
            // 
            // gvViewHardReservations
            // 
            this.gvViewHardReservations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            gridFormatRule1.Name = "Format0";
            gridFormatRule1.Rule = null;
            this.gvViewHardReservations.FormatRules.Add(gridFormatRule1);
            this.gvViewHardReservations.GridControl = this.gcViewHardReservations;
            this.gvViewHardReservations.Name = "gvViewHardReservations";
            this.gvViewHardReservations.OptionsBehavior.Editable = false;
            this.gvViewHardReservations.OptionsBehavior.ReadOnly = true;
            this.gvViewHardReservations.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvViewHardReservations.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvViewHardReservations.OptionsDetail.AllowExpandEmptyDetails = true;
            this.gvViewHardReservations.OptionsSelection.MultiSelect = true;
            this.gvViewHardReservations.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvViewHardReservations.OptionsView.EnableAppearanceOddRow = true;
            this.gvViewHardReservations.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gvViewHardReservations.OptionsView.ShowFooter = true;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gcViewHardReservations;
            this.gridView1.Name = "gridView1";
            // 
            // ViewHardReservations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 647);
            this.Controls.Add(this.splitContainerControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ViewHardReservations";
            this.Text = FormName;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel1)).EndInit();
            this.splitContainerControl.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl.Panel2)).EndInit();
            this.splitContainerControl.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarFilter)).EndInit();
            this.navBarFilter.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtWarehouseCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductComparisonCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductDefaultBarcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProductCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNumberOfRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcViewHardReservations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvViewHardReservations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control fields created and wired to their handlers in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
        private DevExpress.XtraNavBar.NavBarControl navBarFilter;
        private DevExpress.XtraNavBar.NavBarGroup groupFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ButtonEdit txtWarehouseCode;
        private DevExpress.XtraEditors.LabelControl lblWarehouseCode;
        private DevExpress.XtraEditors.TextEdit txtProductComparisonCode;
        private DevExpress.XtraEditors.LabelControl lblProductComparisonCode;
        private DevExpress.XtraEditors.TextEdit txtProductDefaultBarcode;
        private DevExpress.XtraEditors.LabelControl lblProductDefaultBarcode;
        private DevExpress.XtraEditors.TextEdit txtProductName;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private DevExpress.XtraEditors.ButtonEdit txtProductCode;
        private DevExpress.XtraEditors.LabelControl lblProductCode;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit cbShowNumberOfRows;
        private DevExpress.XtraEditors.LabelControl lblShowNumberOfRows;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcViewHardReservations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvViewHardReservations;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}
