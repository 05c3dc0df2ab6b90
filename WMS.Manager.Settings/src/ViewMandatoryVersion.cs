/*
 * Shows two read-only grids, one of mandatory application versions and one of Komunikator version
 * log entries, each filled by its own HTTP GET against the manager API and JSON deserialization.
 * On load and on the filter button both requests start without being awaited, so they can finish
 * in either order and each method hides only its own loading panel. The mandatory-version list
 * also drives the QR code panel and the clickable path column, and the ribbon row count follows
 * that grid. Column captions and hidden columns are built once in the constructor, and grid
 * layouts are restored per grid at construction and saved back on closing.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
{
    public class ViewMandatoryVersion : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared key for InitGrid and SaveGrid, so the layout saved when the form closes is the
        /// one restored the next time it is constructed.
        /// </summary>
        private const string FormName = "ViewMandatoryVersions";

        private WmsSettings _settings = null;
        /// <summary>
        /// Created in the constructor with the "/ManagerApi.svc/" base, and its Client sends the
        /// relative requests such as "mandatoryVersion/list".
        /// </summary>
        ApiService apiService = null;
        SettingsProtector _settProtect = new SettingsProtector();

        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Null until the first successful response, then replaced as a whole on each refresh; it
        /// is the grid data source, the QR code source and the list indexed by row handle in
        /// hyperLinkEdit1_Click.
        /// </summary>
        List<MandatoryVersion> _MandatoryVersionList;
        private List<KomunikatorLog> _komunikatorVersionList;

        //glede na to kateri stolpci se prikazujejo na gridu, spreminjaj tudi sestavo tega listu
        List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps upper-case field names to localised captions and is passed to both grids;
        /// Dictionary.Add throws on a duplicate key, so it must be filled only once.
        /// </summary>
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private DevExpress.XtraEditors.SplitContainerControl sccContainer;
        private DevExpress.XtraEditors.PanelControl pc1;
        private DevExpress.XtraEditors.SimpleButton btnFilterClear;
        private DevExpress.XtraEditors.SimpleButton btnExportView;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraGrid.GridControl gcMandatoryVersion;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMandatoryVersion;
        private DevExpress.XtraTab.XtraTabControl tcViews;
        private DevExpress.XtraTab.XtraTabPage tabMandatoryVersion;
        private DevExpress.XtraTab.XtraTabPage tabKomunikatorVersion;
        private DevExpress.XtraGrid.GridControl gcKomunikatorVersion;
        private DevExpress.XtraGrid.Views.Grid.GridView gvKomunikatorVersion;
        private DevExpress.XtraEditors.PanelControl pnlQrCodes;
        private DevExpress.XtraEditors.LabelControl lblMobileApp;
        private BarCodeControl qrCodeManager;
        private DevExpress.XtraEditors.LabelControl lblManagerApp;
        private BarCodeControl qrCodeAndroid;
        
        /// <summary>
        /// Every caption, column name comparison and error message goes through this localiser, so
        /// it must exist before LocaliseFormControls runs.
        /// </summary>
        LocalisedString ls = null;

        private System.ComponentModel.IContainer components = null;
        
        public ViewMandatoryVersion(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            
            InitializeComponent();
            // Built from _settings.CInfo after InitializeComponent has created the controls it
            // will label.
            ls = new LocalisedString(_settings.CInfo);

            this.apiService = new ApiService(_settings, "/ManagerApi.svc/");
            // Fills the caption and hidden-column collections here, before any data arrives, so
            // both grid refreshes can use them.
            LocaliseFormControls();
            // dodatne nastavitve Grida
            // nastavitve Gridov
            // nastavitve Gridov
            gcMandatoryVersion.ForceInitialize();
            // An empty typed list gives the grid MandatoryVersion columns before InitGrid runs and
            // before the first response replaces it.
            gcMandatoryVersion.DataSource = new List<MandatoryVersion>();

            GridLocalisation gl = new GridLocalisation();
            // The file name comes from the grid name, e.g. "gcMandatoryVersion.xml", matching the
            // name passed to SaveGrid on closing.
            gl.InitGrid(gcMandatoryVersion, FormName, gcMandatoryVersion.Name + ".xml");

            gcKomunikatorVersion.ForceInitialize();
            gcKomunikatorVersion.DataSource = new List<KomunikatorLog>();

            gl.InitGrid(gcKomunikatorVersion, FormName, gcKomunikatorVersion.Name + ".xml");

        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Re-runs the load handler, so the button fetches both lists again from the server
            // instead of filtering locally.
            ViewMandatoryVersions_Load(sender, e);
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        private void btnExportView_Click(object sender, EventArgs e)
        {
        }
        //naloži podatke ob nalaganju forme
        private void ViewMandatoryVersions_Load(object sender, EventArgs e)
        {
            // Both methods are async void and are not awaited, so the two requests run together
            // and any failure is caught and shown inside each method.
            getMandatoryVersionsAsync();
            getKomunikatorVersionAsync();
        }

        //nastavi podatke v gridu  in ga naredi berljivega
        private async void getMandatoryVersionsAsync()
        {
            try
            {
                // The wait cursor is set back to Default on the success, the HTTP error and the
                // exception path.
                this.Cursor = Cursors.AppStarting;
                gvMandatoryVersion.ShowLoadingPanel();

                // The await resumes on the form's UI context, which lets the code after it update
                // grids and controls directly.
                HttpResponseMessage response = await apiService.Client.GetAsync("mandatoryVersion/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    _MandatoryVersionList = JsonConvert.DeserializeObject<List<MandatoryVersion>>(responseData);

                    gcMandatoryVersion.DataSource = _MandatoryVersionList;

                    //trenutno nastavljena vrstica na glavnem gridu
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvMandatoryVersion);

                    gvMandatoryVersion.OptionsView.ColumnAutoWidth = false;

                    // Columns is looked up by field name, so this needs MandatoryVersion to expose
                    // a Version_path property; single-click opens the link only when the text
                    // itself is clicked.
                    gvMandatoryVersion.Columns["Version_path"].ColumnEdit = new RepositoryItemHyperLinkEdit() { BrowserWindowStyle = ProcessWindowStyle.Maximized, LinkColor = Color.Blue, SingleClick = true, StartLinkOnClickingEmptySpace = false };

                    gvMandatoryVersion.ClearSelection();
                    // Gives e.g. "ViewMandatoryVersion\gvMandatoryVersion.xml", one file per grid
                    // view.
                    string xmlFilePath = "ViewMandatoryVersion" + "\\" + this.gvMandatoryVersion.Name + ".xml";

                    // Runs after binding, because the columns to rename and hide only exist once
                    // the data source is set.
                    RenameAndHideColumns(gvMandatoryVersion, columnCaptions, hiddenColumns, xmlFilePath);
                    gcMandatoryVersion.RefreshDataSource();

                    //polnim kontrole
                    FillControlsWithMandatoryVersionData();
                    this.Cursor = Cursors.Default;

                    gvMandatoryVersion.HideLoadingPanel();
                }
                else
                {
                    // A non-success status is turned into an error detail, and only its eCode is
                    // shown to the user.
                    CustomHTTPErrorDetail ErrorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(ErrorDetail.eCode);

                    this.Cursor = Cursors.Default;
                    gvMandatoryVersion.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvMandatoryVersion.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getMandatoryVersionAsync", new object[0]));
            }
        }

        //nastavi podatke v gridu  in ga naredi berljivega
        private async void getKomunikatorVersionAsync()
        {
            try
            {
                gvKomunikatorVersion.ShowLoadingPanel();

                HttpResponseMessage response = await apiService.Client.GetAsync("komunikatorVersion/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    // The Komunikator list is bound in FillControlsWithKomunikatorVersionData, not
                    // here, so a failed request leaves the previous rows in place.
                    _komunikatorVersionList = JsonConvert.DeserializeObject<List<KomunikatorLog>>(responseData);

                
                    //polnim kontrole
                    FillControlsWithKomunikatorVersionData();
                    
                    gvKomunikatorVersion.HideLoadingPanel();
                }
                else
                {
                    CustomHTTPErrorDetail ErrorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(ErrorDetail.eCode);

                    this.Cursor = Cursors.Default;
                    gvKomunikatorVersion.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                gvKomunikatorVersion.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getKomunikatorVersionAsync", new object[0]));
            }
        }

        //odpre link pod gumbom dobesedno izpiše kaj je pod povezavo,
        private void hyperLinkEdit1_Click(object sender, EventArgs e)
        {
            // Click carries no position, so the mouse position is taken from the screen and
            // converted to grid coordinates to find the clicked cell.
            Point PointInGridCoords = this.gcMandatoryVersion.PointToClient(Cursor.Position);
            GridHitInfo hitInfo = this.gvMandatoryVersion.CalcHitInfo(PointInGridCoords);

            if (hitInfo.InRowCell)
            {
                // Matches on the column text against the localised path caption, so it depends on
                // the caption set by RenameAndHideColumns.
                if (hitInfo.Column.ToString().Equals(ls.GetString("COLUMN_MandatoryVersion_VERSION_PATH")))
                {
                    int RowHandle = hitInfo.RowHandle;
                    if (RowHandle != GridControl.InvalidRowHandle)
                    {
                        if (!_MandatoryVersionList[RowHandle].Version_path.Equals(""))
                        {
                            OpenVersionLink(_MandatoryVersionList[RowHandle].Version_path);
                        }
                    }
                }
            }
        }

        //polni kontrole na formi
        private void FillControlsWithMandatoryVersionData()
        {
            qrCodeAndroid.Text = null;
            qrCodeManager.Text = null;

            // The Android QR code shows the entry with the highest Id whose Application_name is
            // exactly "LansarenWMS"; on an empty list or no match the code is hidden. Both Text
            // values are cleared first so a refresh never leaves the previous link encoded.
            var lastAppAndroid = _MandatoryVersionList.OrderByDescending(x => x.Id).FirstOrDefault(x => x.Application_name == "LansarenWMS");
            if (lastAppAndroid != null)
            {
                qrCodeAndroid.Text = lastAppAndroid.Version_path;
                qrCodeAndroid.Visible = true;
            }
            else
                qrCodeAndroid.Visible = false;

            // Same rule as for Android but for entries named exactly "WMS Manager"; with Ids 3 and
            // 7 both matching, Id 7's path is encoded. Only this QR code toggles its label, while
            // lblMobileApp stays visible.
            var lastAppManager = _MandatoryVersionList.OrderByDescending(x => x.Id).FirstOrDefault(x => x.Application_name == "WMS Manager");
            if (lastAppManager != null)
            {
                qrCodeManager.Text = lastAppManager.Version_path;
                qrCodeManager.Visible = true;
                lblManagerApp.Visible = true;
            }
            else
            {
                qrCodeManager.Visible = false;
                lblManagerApp.Visible = false;
            }

        }

        // kontrole na formi za Komunikator
        private void FillControlsWithKomunikatorVersionData()
        {
            // Both list and grid setup happen here, after the Komunikator response has been
            // deserialized.
            gcKomunikatorVersion.DataSource = _komunikatorVersionList;
            gvKomunikatorVersion.OptionsView.ColumnAutoWidth = false;
            gvKomunikatorVersion.ClearSelection();
            
            string xmlFilePath = "ViewMandatoryVersion" + "\\" + this.gvKomunikatorVersion.Name + ".xml";
            RenameAndHideColumns(gvKomunikatorVersion, columnCaptions, hiddenColumns, xmlFilePath);

            //solge sorting
            gvKomunikatorVersion.Columns["Insert_date"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            gvKomunikatorVersion.Columns["Insert_date"].DisplayFormat.FormatString = "g";

            gcKomunikatorVersion.RefreshDataSource();

        }

        //nastavi label besedilih na tekst v ustreznem jeziku
        private void LocaliseFormControls()
        {
            // Each key gives the localised text for the form title and the three buttons; tab page
            // texts keep their designer values.
            this.Text = ls.GetString("ViewMandatoryVersion_FormTitle");
            btnFilter.Text = ls.GetString("ViewMandatoryVersion_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewMandatoryVersion_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewMandatoryVersion_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        //nastavljanje stolpcev
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            // Thin wrapper so both grids share one call path into GridLocalisation.
            GridLocalisation gl = new GridLocalisation();
            gl.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }
        //polni vse captione stolpcov
        private void SetColumnCaptions()
        {
            // Keys are upper-case field names; the same captions are applied to the Komunikator
            // grid, where only the matching fields are affected.
            columnCaptions.Add("ID", ls.GetString("COLUMN_MandatoryVersion_ID"));
            columnCaptions.Add("APPLICATION_NAME", ls.GetString("COLUMN_MandatoryVersion_APPLICATION_NAME"));
            columnCaptions.Add("VERSION_NAME", ls.GetString("COLUMN_MandatoryVersion_VERSION_NAME"));
            columnCaptions.Add("VERSION_PATH", ls.GetString("COLUMN_MandatoryVersion_VERSION_PATH"));
            columnCaptions.Add("MANDATORY", ls.GetString("COLUMN_MandatoryVersion_MANDATORY"));
            columnCaptions.Add("VERSION_VALUE", ls.GetString("COLUMN_MandatoryVersion_VERSION_VALUE"));
            columnCaptions.Add("INSERT_DATE", ls.GetString("COLUMN_MandatoryVersion_INSERT_DATE"));

        }
        //nastavi za katere stolpce ne bo pokazan gled v gridu
        private void SetHiddenColumns()
        {

            // Because the list is shared, ID is hidden in both grids.
            hiddenColumns.Add("ID");
        }

        //funkcija, ki se izvede če se aktivira to okno to je potrebno, ker ima vsak tip okna svoj ribbon na glavnem gridu
        private void ViewMandatoryVersions_Activated(object sender, EventArgs e)
        {
            // Each activation pushes this form's row count to the main ribbon, which always counts
            // the mandatory-version grid, not the Komunikator one.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvMandatoryVersion);
        }

        //funkcija, ki se izvede če se to okno zapre to je potrebno, ker ima vsak tip okna svoj ribbon na glavnem gridu mogoče ne bo potrebno na nekem končnem projektu
        private void ViewMandatoryVersions_FormClosing(object sender, FormClosingEventArgs e)
        {
            //brišem vse filterje, da jih ni ko odpremo okno, potem so spet isti ko prej
            gvMandatoryVersion.ClearColumnsFilter();
            // Filters are cleared before saving so the stored layout reopens without them.
            GridLocalisation gl = new GridLocalisation();
            gl.SaveGrid(gcMandatoryVersion, FormName, gcMandatoryVersion.Name + ".xml");

            //brišem vse filterje, da jih ni ko odpremo okno, potem so spet isti ko prej
            gvKomunikatorVersion.ClearColumnsFilter();
            gl.SaveGrid(gcKomunikatorVersion, FormName, gcKomunikatorVersion.Name + ".xml");
        }

        private void gvMandatoryVersions_DoubleClick(object sender, EventArgs e)
        {
            // Same hit test as the click handler, but run on double-click, which is wired to the
            // view in InitializeComponent.
            Point PointInGridCoords = gcMandatoryVersion.PointToClient(Cursor.Position);
            GridHitInfo hitInfo = gvMandatoryVersion.CalcHitInfo(PointInGridCoords);

            if (hitInfo.InRowCell)
            {
                if (hitInfo.Column.ToString().Equals(ls.GetString("COLUMN_MandatoryVersion_VERSION_PATH")))
                {
                    int RowHandle = hitInfo.RowHandle;
                    // GetRowCellValue resolves the row handle through the view, so the value
                    // follows the row as displayed under the current sort and filter.
                    object val = gvMandatoryVersion.GetRowCellValue(RowHandle, hitInfo.Column);
                    if (RowHandle != GridControl.InvalidRowHandle)
                    {
                        // A null or empty cell opens nothing.
                        if (val != null && !val.ToString().Equals(""))
                        {
                            OpenVersionLink(val.ToString());
                        }
                       
                    }
                }
            }
        }

        //odpre povezavo do različice v brskalniku, le če gre za spletni naslov
        private static void OpenVersionLink(string path)
        {
            Uri uri;
            // Only absolute http or https addresses are opened; relative paths, file paths and
            // other schemes are silently ignored.
            if (Uri.TryCreate(path, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                // The normalised absolute URI, not the raw path, is passed on to be opened.
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void gvMandatoryVersion_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the split layout: buttons and QR codes on the left at 200 pixels, and the two
        /// grid tabs on the right. Both QR codes start hidden, and their designer text is replaced
        /// once the mandatory-version list loads.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator2 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator3 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            this.sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.pnlQrCodes = new DevExpress.XtraEditors.PanelControl();
            this.qrCodeManager = new DevExpress.XtraEditors.BarCodeControl();
            this.lblManagerApp = new DevExpress.XtraEditors.LabelControl();
            this.qrCodeAndroid = new DevExpress.XtraEditors.BarCodeControl();
            this.lblMobileApp = new DevExpress.XtraEditors.LabelControl();
            this.pc1 = new DevExpress.XtraEditors.PanelControl();
            this.btnFilterClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportView = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.tcViews = new DevExpress.XtraTab.XtraTabControl();
            this.tabMandatoryVersion = new DevExpress.XtraTab.XtraTabPage();
            this.gcMandatoryVersion = new DevExpress.XtraGrid.GridControl();
            this.gvMandatoryVersion = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabKomunikatorVersion = new DevExpress.XtraTab.XtraTabPage();
            this.gcKomunikatorVersion = new DevExpress.XtraGrid.GridControl();
            this.gvKomunikatorVersion = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).BeginInit();
            this.sccContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQrCodes)).BeginInit();
            this.pnlQrCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).BeginInit();
            this.pc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcViews)).BeginInit();
            this.tcViews.SuspendLayout();
            this.tabMandatoryVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMandatoryVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMandatoryVersion)).BeginInit();
            this.tabKomunikatorVersion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcKomunikatorVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKomunikatorVersion)).BeginInit();
            this.SuspendLayout();
            // 
            // sccContainer
            // 
            this.sccContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccContainer.IsSplitterFixed = true;
            this.sccContainer.Location = new System.Drawing.Point(0, 0);
            this.sccContainer.Name = "sccContainer";
            // 
            // sccContainer.Panel1
            // 
            this.sccContainer.Panel1.Controls.Add(this.pnlQrCodes);
            this.sccContainer.Panel1.Controls.Add(this.pc1);
            this.sccContainer.Panel1.Text = "Panel1";
            // 
            // sccContainer.Panel2
            // 
            this.sccContainer.Panel2.Controls.Add(this.tcViews);
            this.sccContainer.Panel2.Text = "Panel2";
            this.sccContainer.Size = new System.Drawing.Size(1079, 502);
            this.sccContainer.SplitterPosition = 200;
            this.sccContainer.TabIndex = 8;
            this.sccContainer.Text = "splitContainerControl1";
            // 
            // pnlQrCodes
            // 
            this.pnlQrCodes.Controls.Add(this.qrCodeManager);
            this.pnlQrCodes.Controls.Add(this.lblManagerApp);
            this.pnlQrCodes.Controls.Add(this.qrCodeAndroid);
            this.pnlQrCodes.Controls.Add(this.lblMobileApp);
            this.pnlQrCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQrCodes.Location = new System.Drawing.Point(0, 102);
            this.pnlQrCodes.Name = "pnlQrCodes";
            this.pnlQrCodes.Size = new System.Drawing.Size(200, 400);
            this.pnlQrCodes.TabIndex = 9;
            // 
            // qrCodeManager
            // 
            this.qrCodeManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.qrCodeManager.HorizontalAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qrCodeManager.Location = new System.Drawing.Point(2, 256);
            this.qrCodeManager.Module = 3D;
            this.qrCodeManager.Name = "qrCodeManager";
            this.qrCodeManager.ShowText = false;
            this.qrCodeManager.Size = new System.Drawing.Size(196, 196);
            qrCodeGenerator2.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            qrCodeGenerator2.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version5;
            this.qrCodeManager.Symbology = qrCodeGenerator2;
            this.qrCodeManager.TabIndex = 3;
            this.qrCodeManager.Text = "http://downloads.example/demo/WMS/WMS.Manager/Arhiv/v5/WMS.Manager.v5.6.exe";
            this.qrCodeManager.VerticalAlignment = DevExpress.Utils.VertAlignment.Center;
            this.qrCodeManager.Visible = false;
            // 
            // lblManagerApp
            // 
            this.lblManagerApp.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblManagerApp.Appearance.Options.UseFont = true;
            this.lblManagerApp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblManagerApp.Location = new System.Drawing.Point(2, 227);
            this.lblManagerApp.Name = "lblManagerApp";
            this.lblManagerApp.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.lblManagerApp.Size = new System.Drawing.Size(116, 29);
            this.lblManagerApp.TabIndex = 2;
            this.lblManagerApp.Text = "WMS Manager:";
            // 
            // qrCodeAndroid
            // 
            this.qrCodeAndroid.Dock = System.Windows.Forms.DockStyle.Top;
            this.qrCodeAndroid.HorizontalAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.qrCodeAndroid.Location = new System.Drawing.Point(2, 31);
            this.qrCodeAndroid.Module = 3D;
            this.qrCodeAndroid.Name = "qrCodeAndroid";
            this.qrCodeAndroid.ShowText = false;
            this.qrCodeAndroid.Size = new System.Drawing.Size(196, 196);
            qrCodeGenerator3.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            qrCodeGenerator3.Version = DevExpress.XtraPrinting.BarCode.QRCodeVersion.Version5;
            this.qrCodeAndroid.Symbology = qrCodeGenerator3;
            this.qrCodeAndroid.TabIndex = 1;
            this.qrCodeAndroid.Text = "http://downloads.example/demo/WMS/Arhiv/v5/WMS_v5.6.apk";
            this.qrCodeAndroid.VerticalAlignment = DevExpress.Utils.VertAlignment.Center;
            this.qrCodeAndroid.Visible = false;
            // 
            // lblMobileApp
            // 
            this.lblMobileApp.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblMobileApp.Appearance.Options.UseFont = true;
            this.lblMobileApp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMobileApp.Location = new System.Drawing.Point(2, 2);
            this.lblMobileApp.Name = "lblMobileApp";
            this.lblMobileApp.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.lblMobileApp.Size = new System.Drawing.Size(113, 29);
            this.lblMobileApp.TabIndex = 0;
            this.lblMobileApp.Text = "WMS Android:";
            // 
            // pc1
            // 
            this.pc1.Controls.Add(this.btnFilterClear);
            this.pc1.Controls.Add(this.btnExportView);
            this.pc1.Controls.Add(this.btnFilter);
            this.pc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pc1.Location = new System.Drawing.Point(0, 0);
            this.pc1.Name = "pc1";
            this.pc1.Size = new System.Drawing.Size(200, 102);
            this.pc1.TabIndex = 8;
            // 
            // btnFilterClear
            // 
            this.btnFilterClear.Appearance.Options.UseTextOptions = true;
            this.btnFilterClear.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnFilterClear.Location = new System.Drawing.Point(13, 53);
            this.btnFilterClear.Name = "btnFilterClear";
            this.btnFilterClear.Size = new System.Drawing.Size(81, 36);
            this.btnFilterClear.TabIndex = 2;
            this.btnFilterClear.Text = "Odstrani vse filtre";
            this.btnFilterClear.Click += new System.EventHandler(this.btnFilterClear_Click);
            // 
            // btnExportView
            // 
            this.btnExportView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExportView.Appearance.Options.UseTextOptions = true;
            this.btnExportView.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnExportView.Location = new System.Drawing.Point(107, 53);
            this.btnExportView.Name = "btnExportView";
            this.btnExportView.Size = new System.Drawing.Size(81, 36);
            this.btnExportView.TabIndex = 3;
            this.btnExportView.Text = "Izvozi trenutni pogled";
            this.btnExportView.Click += new System.EventHandler(this.btnExportView_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.btnFilter.Location = new System.Drawing.Point(13, 10);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(175, 36);
            this.btnFilter.TabIndex = 1;
            this.btnFilter.Text = "Filtriraj rezultate";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // tcViews
            // 
            this.tcViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcViews.Location = new System.Drawing.Point(0, 0);
            this.tcViews.Name = "tcViews";
            this.tcViews.SelectedTabPage = this.tabMandatoryVersion;
            this.tcViews.Size = new System.Drawing.Size(874, 502);
            this.tcViews.TabIndex = 1;
            this.tcViews.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabMandatoryVersion,
            this.tabKomunikatorVersion});
            // 
            // tabMandatoryVersion
            // 
            this.tabMandatoryVersion.Controls.Add(this.gcMandatoryVersion);
            this.tabMandatoryVersion.Name = "tabMandatoryVersion";
            this.tabMandatoryVersion.Size = new System.Drawing.Size(868, 474);
            this.tabMandatoryVersion.Text = "Različica sistema";
            // 
            // gcMandatoryVersion
            // 
            this.gcMandatoryVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMandatoryVersion.Location = new System.Drawing.Point(0, 0);
            this.gcMandatoryVersion.MainView = this.gvMandatoryVersion;
            this.gcMandatoryVersion.Name = "gcMandatoryVersion";
            this.gcMandatoryVersion.Size = new System.Drawing.Size(868, 474);
            this.gcMandatoryVersion.TabIndex = 0;
            this.gcMandatoryVersion.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMandatoryVersion});
            // 
            // gvMandatoryVersion
            // 
            this.gvMandatoryVersion.GridControl = this.gcMandatoryVersion;
            this.gvMandatoryVersion.Name = "gvMandatoryVersion";
            this.gvMandatoryVersion.OptionsBehavior.Editable = false;
            this.gvMandatoryVersion.OptionsBehavior.ReadOnly = true;
            this.gvMandatoryVersion.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvMandatoryVersion.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvMandatoryVersion.OptionsSelection.MultiSelect = true;
            this.gvMandatoryVersion.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvMandatoryVersion.OptionsView.ShowAutoFilterRow = true;
            this.gvMandatoryVersion.Click += new System.EventHandler(this.gvMandatoryVersion_Click);
            this.gvMandatoryVersion.DoubleClick += new System.EventHandler(this.gvMandatoryVersions_DoubleClick);
            // 
            // tabKomunikatorVersion
            // 
            this.tabKomunikatorVersion.Controls.Add(this.gcKomunikatorVersion);
            this.tabKomunikatorVersion.Name = "tabKomunikatorVersion";
            this.tabKomunikatorVersion.Size = new System.Drawing.Size(868, 474);
            this.tabKomunikatorVersion.Text = "Različica komunikatorja";
            // 
            // gcKomunikatorVersion
            // 
            this.gcKomunikatorVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcKomunikatorVersion.Location = new System.Drawing.Point(0, 0);
            this.gcKomunikatorVersion.MainView = this.gvKomunikatorVersion;
            this.gcKomunikatorVersion.Name = "gcKomunikatorVersion";
            this.gcKomunikatorVersion.Size = new System.Drawing.Size(868, 474);
            this.gcKomunikatorVersion.TabIndex = 1;
            this.gcKomunikatorVersion.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvKomunikatorVersion});
            // 
            // gvKomunikatorVersion
            // 
            this.gvKomunikatorVersion.GridControl = this.gcKomunikatorVersion;
            this.gvKomunikatorVersion.Name = "gvKomunikatorVersion";
            this.gvKomunikatorVersion.OptionsBehavior.Editable = false;
            this.gvKomunikatorVersion.OptionsBehavior.ReadOnly = true;
            this.gvKomunikatorVersion.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.gvKomunikatorVersion.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.gvKomunikatorVersion.OptionsSelection.MultiSelect = true;
            this.gvKomunikatorVersion.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvKomunikatorVersion.OptionsView.ShowAutoFilterRow = true;
            // 
            // ViewMandatoryVersion
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 502);
            this.Controls.Add(this.sccContainer);
            this.Name = "ViewMandatoryVersion";
            this.Text = "Različica sistema";
            this.Activated += new System.EventHandler(this.ViewMandatoryVersions_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewMandatoryVersions_FormClosing);
            this.Load += new System.EventHandler(this.ViewMandatoryVersions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sccContainer)).EndInit();
            this.sccContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlQrCodes)).EndInit();
            this.pnlQrCodes.ResumeLayout(false);
            this.pnlQrCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc1)).EndInit();
            this.pc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcViews)).EndInit();
            this.tcViews.ResumeLayout(false);
            this.tabMandatoryVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMandatoryVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMandatoryVersion)).EndInit();
            this.tabKomunikatorVersion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcKomunikatorVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKomunikatorVersion)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
