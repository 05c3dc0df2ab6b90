/*
 * Shows, for one product, the document lines that the service returns as its history, and opens
 * the matching document form when a row is double-clicked. The constructor sets up localisation,
 * three ApiService clients, the row-limit choices and the grid layout, then loads at once if a
 * product or a stock row was passed in. ParseFilterQueryForUrl turns the filter controls into a
 * query string, and getProductHistory sends it to viewdocuments/productHistory. The returned list
 * becomes the grid's data source and fills the read-only product fields. columnCaptions and
 * hiddenColumns are filled once and reused each time the grid layout is applied, and the layout is
 * saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using WMS.Domain.Manager.Response;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using Newtonsoft;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using WMS.Domain.Enumerators;

namespace WMS.Manager.Documents
{
    public partial class ViewProductHistory : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Client for ManagerApi.svc. It is the only one of the three clients that this form uses
        /// for a request (getProductHistory).
        /// </summary>
        private ApiService apiService = null;
        private ApiService apiServiceMasterData = null;
        private ApiService apiServiceDocumentSetting = null;
        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// _product and _responseStock only decide the search that runs at construction. When both
        /// are given, _product wins and the serial from the stock row is ignored.
        /// </summary>
        private WMS.Domain.Manager.Internal.Product _product;
        private ResponseStock _responseStock = null;
        private LocalisedString ls = null;
        /// <summary>
        /// Last list loaded by getProductHistory, which is also the grid's DataSource. A null
        /// deserialization result is replaced by an empty list, so after a successful response it
        /// is never null.
        /// </summary>
        private List<ResponseProductHistory> _responseProductHistoryList = null;
        /// <summary>
        /// Filled once by SetHiddenColumns and SetColumnCaptions. They are then passed to
        /// GridLocalisation.RenameAndHideColumns both in InitGrid and after every load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private Dictionary<string, string> productTypesCaptions = null;

        /// <summary>
        /// The designer assigns this to the form's Name and Text; the Text is later replaced by the
        /// localised title. It is also the folder part of the layout file path, giving e.g.
        /// "ViewProductHistory\gvViewProductHistory.xml".
        /// </summary>
        private const string FormName = "ViewProductHistory";
        /// <summary>
        /// These are field names looked up through gvViewProductHistory.Columns[...]. They must
        /// match the ResponseProductHistory property names, or the lookup finds no column.
        /// </summary>
        private const string _closeDtColumn = "Close_dt";
        private const string _insertDtColumn = "Insert_dt";
        private const string _dueDateColumn = "Serial_due_date";
        private const string _markedExportedDtColumn = "Marked_exported_date";
        //Konstruktorji
        #region konstruktorji
        public ViewProductHistory(WmsSettings settings, RibbonControl ribbonControl, WMS.Domain.Manager.Internal.Product product, ResponseStock responseStock)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            _product = product;
            _responseStock = responseStock;
            // ls must exist before InitializeComponent's callers reach LocaliseFormControls and
            // FillNumberOfRows, which both read localised strings.
            ls = new LocalisedString(_settings.CInfo);
            // Builds all controls and hooks their events. Nothing above touches a control, and
            // everything below needs the controls.
            InitializeComponent();
            // All three clients are built from the same settings, each with its own service path.
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            apiServiceMasterData = new ApiService(_settings, "/ManagerMasterDataApi.svc/");
            apiServiceDocumentSetting = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");
            // Order matters here. LocaliseFormControls fills columnCaptions and hiddenColumns,
            // which InitGrid needs. FillControls selects the first row-limit item, which
            // ParseFilterQueryForUrl reads.
            LocaliseFormControls();
            FillControls();
            InitGrid();

            //če je izbran artikel, takoj kliči API in pridobi podatke
            if (_product != null)
            {
                // Only the code is set. The name, barcode and comparison code are filled from the
                // first history row once the response arrives.
                this.txtProductCode.Text = _product.code;
                this.getProductHistory(this.ParseFilterQueryForUrl());
            }
            //ali pa če je iz skenerja
            else if (responseStock != null)
            {
                // Scanner path: the serial is also filled, so the query carries serial= as well as
                // productCode=.
                this.txtProductCode.Text = _responseStock.Product_code;
                this.txtProductSerial.Text = _responseStock.Serial;
                this.getProductHistory(this.ParseFilterQueryForUrl());
            }
        }

        private void FillControls()
        {
            this.FillNumberOfRows();
        }
        private void FillNumberOfRows()
        {
            // Items are added inside BeginUpdate/EndUpdate, with try/finally so EndUpdate runs
            // even if GetString throws. The show-all entry must stay last, because
            // ParseFilterQueryForUrl treats the last index as "no limit".
            DevExpress.XtraEditors.Controls.ComboBoxItemCollection coll = this.cbShowNumberOfRows.Properties.Items;
            coll.BeginUpdate();
            try
            {
                coll.Add("1000");
                coll.Add("5000");
                coll.Add(ls.GetString("FilterData_ShowAll"));
            }
            finally
            {
                coll.EndUpdate();
            }
            // Index 0 makes "1000" the default limit.
            this.cbShowNumberOfRows.SelectedIndex = 0;
        }

        /// <summary>
        /// Inicializacija pregleda
        /// </summary>
        private void InitGrid()
        {
            // Binding an empty ResponseProductHistory list gives the view its column set before
            // any data exists. The Columns[...] lookups below depend on it.
            gcViewProductHistory.DataSource = new List<ResponseProductHistory>();

            // The path is built from FormName and the view name, e.g.
            // "ViewProductHistory\gvViewProductHistory.xml".
            string xmlFilePath = string.Concat(FormName, "\\", this.gvViewProductHistory.Name, ".xml");
            new GridLocalisation().RenameAndHideColumns(this.gvViewProductHistory, columnCaptions, hiddenColumns, xmlFilePath);
            new GridLocalisation().InitGrid(this.gcViewProductHistory, FormName, this.gcViewProductHistory.Name + ".xml");
            // Sorts the newest closing first. "g" is the general date pattern with short time,
            // applied to each date column listed here.
            this.gvViewProductHistory.Columns[_closeDtColumn].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            this.gvViewProductHistory.Columns[_closeDtColumn].DisplayFormat.FormatString = "g";
            this.gvViewProductHistory.Columns[_insertDtColumn].DisplayFormat.FormatString = "g";
            this.gvViewProductHistory.Columns[_dueDateColumn].DisplayFormat.FormatString = "g";
            this.gvViewProductHistory.Columns[_markedExportedDtColumn].DisplayFormat.FormatString = "g";
            // Scrolls back to the first row. It also resets the cursor and hides the loading
            // panel, in case a load had started them.
            gvViewProductHistory.TopRowIndex = 0;
            this.Cursor = Cursors.Default;
            gvViewProductHistory.HideLoadingPanel();
        }
        #endregion

        /// <summary>
        /// Parsiranje vseh filtrov v parametre v url-ju za iskanje artiklov
        /// </summary>
        /// <returns></returns>
        private string ParseFilterQueryForUrl()
        {
            //date format
            string dateFormat = "yyyy-MM-dd";

            //metoda bo vrnila niz
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            //dates
            if (this.dateFromPicker.EditValue != null) parameters.Add("dateFrom=", ((DateTime)this.dateFromPicker.EditValue).ToString(dateFormat));
            // Each date is sent only when its picker holds a value, formatted as year-month-day.
            // The cast assumes EditValue holds a DateTime whenever it is not null.
            if (this.dateToPicker.EditValue != null) parameters.Add("dateTo=", ((DateTime)this.dateToPicker.EditValue).ToString(dateFormat));

            // The product code is mandatory. If it is blank or only whitespace, the user gets a
            // message, the box turns pink and null is returned, so getProductHistory makes no
            // request.
            if (!String.IsNullOrEmpty(txtProductCode.Text.Trim()))
            {
                parameters.Add("productCode=", txtProductCode.Text.Trim());
                // Copies the serial box's colour back onto the code box, undoing the pink left by
                // an earlier attempt that had no code.
                txtProductCode.BackColor = txtProductSerial.BackColor;
            }
            else
            {
                XtraMessageBox.Show(ls.GetString("ViewProductHistory_ProductMandatory"));
                this.txtProductCode.BackColor = Color.LightPink;
                return null;
            }
            // The serial is optional and sent trimmed.
            if (!String.IsNullOrEmpty(txtProductSerial.Text.Trim())) parameters.Add("serial=", txtProductSerial.Text.Trim());

            // The Tag holds the Location chosen in txtWarehouseSearch_ButtonClick, and only its
            // location_id is sent.
            if (this.txtWarehouseCode.Tag != null) parameters.Add("warehouseId=", ((WMS.Domain.Manager.Internal.Location)this.txtWarehouseCode.Tag).location_id.ToString());

            //število prikazanih vrstic
            if (this.cbShowNumberOfRows.SelectedIndex != this.cbShowNumberOfRows.Properties.Items.Count - 1)
                parameters.Add("numberOfRows=", this.cbShowNumberOfRows.SelectedItem.ToString());

            // numberOfRows is added only when a limit item is selected. Index 0 sends 1000, index
            // 1 sends 5000, and the last (show all) sends nothing. The keys already end in "="
            // before the dictionary is handed to UriFriendly.getParameterString.
            return UriFriendly.getParameterString(parameters);
        }

        /// <summary>
        /// Pridobi zgodovino artikla preko WCF servisa - CLIENT
        /// </summary>
        private async void getProductHistory(string parametersUrl)
        {
            // null means ParseFilterQueryForUrl rejected the filter and has already shown why.
            if (parametersUrl == null) return;
            // Busy cursor and loading panel. The success path, the error path and the catch each
            // restore both.
            this.Cursor = Cursors.AppStarting;
            this.gvViewProductHistory.ShowLoadingPanel();
            try
            {
                // The parameter string is appended directly to the endpoint path.
                HttpResponseMessage response = await apiService.Client.GetAsync("viewdocuments/productHistory" + parametersUrl);
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                    List<ResponseProductHistory> responseProductHistoryList = JsonConvert.DeserializeObject<List<ResponseProductHistory>>(responseData);
                    // A null result becomes an empty list, so the Count checks and the grid
                    // binding below always get a list.
                    if (responseProductHistoryList != null)
                    {
                        this._responseProductHistoryList = responseProductHistoryList;
                    }
                    else
                    {
                        this._responseProductHistoryList = new List<ResponseProductHistory>();
                    }

                    // The side fields are taken from the first row. When the list is empty they
                    // are blanked, rather than left showing an earlier product.
                    txtProductName.Text = this._responseProductHistoryList.Count > 0 ? this._responseProductHistoryList[0].Product_name : "";
                    txtProductDefaultBarcode.Text = this._responseProductHistoryList.Count > 0 ? this._responseProductHistoryList[0].Default_barcode : "";
                    txtProductComparisonCode.Text = this._responseProductHistoryList.Count > 0 ? this._responseProductHistoryList[0].Comparison_code : "";

                    // Binds the new list and pushes its row count to the shared ribbon.
                    this.gcViewProductHistory.DataSource = this._responseProductHistoryList;
                    MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewProductHistory);

                    // The captions, hidden columns and saved layout are re-applied after each
                    // load, followed by the same sort and date formats as InitGrid.
                    string xmlFilePath = string.Concat(FormName, "\\", this.gvViewProductHistory.Name, ".xml");
                    new GridLocalisation().RenameAndHideColumns(this.gvViewProductHistory, columnCaptions, hiddenColumns, xmlFilePath);
                    new GridLocalisation().InitGrid(this.gvViewProductHistory, FormName, this.gvViewProductHistory.Name + ".xml");
                    this.gvViewProductHistory.Columns[_closeDtColumn].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                    this.gvViewProductHistory.Columns[_closeDtColumn].DisplayFormat.FormatString = "g";
                    this.gvViewProductHistory.Columns[_insertDtColumn].DisplayFormat.FormatString = "g";
                    gvViewProductHistory.TopRowIndex = 0;
                    this.Cursor = Cursors.Default;
                    gvViewProductHistory.HideLoadingPanel();
                }
                else
                {
                    // Non-success status: only the error code is shown, and the grid keeps
                    // whatever it showed before.
                    CustomHTTPErrorDetail errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    this.Cursor = Cursors.Default;
                    gvViewProductHistory.HideLoadingPanel();
                    return;
                }
            }
            catch (Exception ex)
            {
                // Covers failures from the request, the body read and deserialization. The error
                // text is labelled "getDocuments".
                this.Cursor = Cursors.Default;
                this.gvViewProductHistory.HideLoadingPanel();
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDocuments"));
                return;
            }
        }

        /// <summary>
        /// Lokalizacija parametrov v obrazcu
        /// </summary>
        private void LocaliseFormControls()
        {
            //Naslovna vrstica
            this.Text = ls.GetString("ViewProductHistory_FormTitle");

            // These buttons and labels reuse the ViewDocuments resource keys. Only the form title
            // uses a ViewProductHistory key.
            btnFilter.Text = ls.GetString("ViewDocuments_btnFilter");
            btnClear.Text = ls.GetString("ViewDocuments_btnClear");
            btnExport.Text = ls.GetString("ViewDocuments_btnExport");
            lblProductCode.Text = ls.GetString("ViewDocuments_lblProductCode");
            lblProductName.Text = ls.GetString("ViewDocuments_lblProductName");
            lblProductDefaultBarcode.Text = ls.GetString("ViewDocuments_lblProductDefaultBarcode");
            lblProductComparisonCode.Text = ls.GetString("ViewDocuments_lblProductComparisonCode");
            lblProductSerial.Text = ls.GetString("ViewDocuments_lblProductSerial");
            lblShowNumberOfRows.Text = ls.GetString("ViewDocuments_lblShowNumberOfRows");
            lblWarehouseCode.Text = ls.GetString("ViewDocuments_lblWarehouseCode");
            lblDateFrom.Text = ls.GetString("ViewDocuments_lblDateFrom");
            lblDateTo.Text = ls.GetString("ViewDocuments_lblDateTo");

            //-----------Nazivi nad stolpci------------
            this.groupFilter.Caption = ls.GetString("Filter_GROUP_FILTER");

            //Podtitle stolpcev
            SetColumnCaptions();

            //skrij stolpce ki niso prikazani
            SetHiddenColumns();

        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this may run only once per form instance.
        /// LocaliseFormControls, called once from the constructor, is its only caller.
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("DOCUMENT_HEAD_ID", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_ID"));
            columnCaptions.Add("WMS_HEAD_NUMBER", ls.GetString("ResponseProductHistory_WMS_HEAD_NUMBER"));
            columnCaptions.Add("ERP_HEAD_NUMBER", ls.GetString("ResponseProductHistory_ERP_HEAD_NUMBER"));
            columnCaptions.Add("DOCUMENT_ERP_TITLE", ls.GetString("ResponseProductHistory_DOCUMENT_ERP_TITLE"));
            columnCaptions.Add("DOCUMENT_ERP_SETTING_ID", ls.GetString("ResponseProductHistory_DOCUMENT_ERP_SETTING_ID"));
            columnCaptions.Add("DOCUMENT_TYPE_ID", ls.GetString("ResponseProductHistory_DOCUMENT_TYPE_ID"));
            columnCaptions.Add("DOCUMENT_HEAD_ID_STATUS", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_ID_STATUS"));
            columnCaptions.Add("DOCUMENT_HEAD_ID_CUSTOMER", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_ID_CUSTOMER"));
            columnCaptions.Add("CUSTOMER_RECEIVER_NAME", ls.GetString("ResponseProductHistory_CUSTOMER_RECEIVER_NAME"));
            columnCaptions.Add("CUSTOMER_RECEIVER_ERP_CODE", ls.GetString("ResponseProductHistory_CUSTOMER_RECEIVER_ERP_CODE"));
            columnCaptions.Add("CUSTOMER_PAYER_ID", ls.GetString("ResponseProductHistory_CUSTOMER_PAYER_ID"));
            columnCaptions.Add("CUSTOMER_PAYER_NAME", ls.GetString("ResponseProductHistory_CUSTOMER_PAYER_NAME"));
            columnCaptions.Add("CUSTOMER_PAYER_ERP_CODE", ls.GetString("ResponseProductHistory_CUSTOMER_PAYER_ERP_CODE"));
            columnCaptions.Add("DOCUMENT_HEAD_LFROM_NAME", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_LFROM_NAME"));
            columnCaptions.Add("DOCUMENT_HEAD_LTO_NAME", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_LTO_NAME"));
            columnCaptions.Add("DOCUMENT_HEAD_LOCFROM_CODE", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_LOCFROM_CODE"));
            columnCaptions.Add("DOCUMENT_HEAD_LOCTO_CODE", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_LOCTO_CODE"));
            columnCaptions.Add("DOCUMENT_HEAD_LFROM_ID", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_LFROM_ID"));
            columnCaptions.Add("DOCUMENT_HEAD_LTO_ID", ls.GetString("ResponseProductHistory_DOCUMENT_HEAD_LTO_ID"));
            columnCaptions.Add("INSERT_WORKER_NAME", ls.GetString("ResponseProductHistory_INSERT_WORKER_NAME"));
            columnCaptions.Add("INSERT_DT", ls.GetString("ResponseProductHistory_INSERT_DT"));
            columnCaptions.Add("CLOSE_WORKER_NAME", ls.GetString("ResponseProductHistory_CLOSE_WORKER_NAME"));
            columnCaptions.Add("CLOSE_DT", ls.GetString("ResponseProductHistory_CLOSE_DT"));
            columnCaptions.Add("DOCUMENT_POSITION_ID", ls.GetString("ResponseProductHistory_DOCUMENT_POSITION_ID"));
            columnCaptions.Add("DOCUMENT_POSITION_DETAIL_ID", ls.GetString("ResponseProductHistory_DOCUMENT_POSITION_DETAIL_ID"));
            columnCaptions.Add("DETAIL_EXPECTED_AMOUNT", ls.GetString("ResponseProductHistory_DETAIL_EXPECTED_AMOUNT"));
            columnCaptions.Add("PRODUCT_ID", ls.GetString("ResponseProductHistory_PRODUCT_ID"));
            columnCaptions.Add("PRODUCT_CODE", ls.GetString("ResponseProductHistory_PRODUCT_CODE"));
            columnCaptions.Add("PRODUCT_NAME", ls.GetString("ResponseProductHistory_PRODUCT_NAME"));
            columnCaptions.Add("DETAIL_AMOUNT", ls.GetString("ResponseProductHistory_DETAIL_AMOUNT"));
            columnCaptions.Add("SERIAL", ls.GetString("ResponseProductHistory_SERIAL"));
            columnCaptions.Add("SERIAL_DUE_DATE", ls.GetString("ResponseProductHistory_SERIAL_DUE_DATE"));
            columnCaptions.Add("DOCUMENT_POSITION_NOTE", ls.GetString("ResponseProductHistory_DOCUMENT_POSITION_NOTE"));
            columnCaptions.Add("LOCSTOCKFROM_ID", ls.GetString("ResponseProductHistory_LOCSTOCKFROM_ID"));
            columnCaptions.Add("LOCSTOCKFROM_CODE", ls.GetString("ResponseProductHistory_LOCSTOCKFROM_CODE"));
            columnCaptions.Add("LOCSTOCKFROM_NAME", ls.GetString("ResponseProductHistory_LOCSTOCKFROM_NAME"));
            columnCaptions.Add("LOCWAREHOUSESTOCKFROM_ID", ls.GetString("ResponseProductHistory_LOCWAREHOUSESTOCKFROM_ID"));
            columnCaptions.Add("LOCWAREHOUSESTOCKFROM_CODE", ls.GetString("ResponseProductHistory_LOCWAREHOUSESTOCKFROM_CODE"));
            columnCaptions.Add("LOCWAREHOUSESTOCKFROM_NAME", ls.GetString("ResponseProductHistory_LOCWAREHOUSESTOCKFROM_NAME"));
            columnCaptions.Add("MARKED_EXPORTED", ls.GetString("ResponseProductHistory_MARKED_EXPORTED"));
            columnCaptions.Add("MARKED_EXPORTED_DATE", ls.GetString("ResponseProductHistory_MARKED_EXPORTED_DATE"));
            columnCaptions.Add("DEFAULT_BARCODE", ls.GetString("ResponseProductHistory_DEFAULT_BARCODE"));
            columnCaptions.Add("COMPARISON_CODE", ls.GetString("ResponseProductHistory_COMPARISON_CODE"));
        }

        /// <summary>
        /// Mostly hides id columns. DEFAULT_BARCODE and COMPARISON_CODE are shown in the side
        /// fields instead, filled from the first row.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("DOCUMENT_HEAD_ID");
            hiddenColumns.Add("DOCUMENT_ERP_SETTING_ID");
            hiddenColumns.Add("DOCUMENT_TYPE_ID");
            hiddenColumns.Add("DOCUMENT_HEAD_ID_CUSTOMER");
            hiddenColumns.Add("CUSTOMER_PAYER_ID");
            hiddenColumns.Add("DOCUMENT_HEAD_LFROM_ID");
            hiddenColumns.Add("DOCUMENT_HEAD_LTO_ID");
            hiddenColumns.Add("DOCUMENT_POSITION_ID");
            hiddenColumns.Add("DOCUMENT_POSITION_DETAIL_ID");
            hiddenColumns.Add("LOCSTOCKFROM_ID");
            hiddenColumns.Add("PRODUCT_ID");
            hiddenColumns.Add("LOCWAREHOUSESTOCKFROM_ID");
            hiddenColumns.Add("MARKED_EXPORTED_DATE");
            hiddenColumns.Add("DEFAULT_BARCODE");
            hiddenColumns.Add("COMPARISON_CODE");
        }

        /// <summary>
        /// With an empty product code, this click only shows the mandatory-product message.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            getProductHistory(this.ParseFilterQueryForUrl());
        }

        /// <summary>
        /// The dates are reset to null here explicitly, so the next ParseFilterQueryForUrl omits
        /// dateFrom and dateTo.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            SearchFilterControls.Clear(this.navBarFilter);
            this.dateFromPicker.EditValue = null;
            this.dateToPicker.EditValue = null;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Above 1000 data rows the user is asked first. For example, 1200 rows shows the
            // question, and only Yes continues; No and Cancel abort the export.
            if (this.gvViewProductHistory.DataRowCount > 1000)
            {
                DialogResult dResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dResult != DialogResult.Yes) return;
            }

            // Previews the current view, including its sorting and filters, under the form's Name.
            new GridExporter().ShowPreview(this.gcViewProductHistory, this.gvViewProductHistory, this.Name);
        }

        /// <summary>
        /// Column filters are cleared before SaveGrid runs, so the filter active at closing is no
        /// longer set on the grid when its state is saved.
        /// </summary>
        private void ViewDocuments_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.gvViewProductHistory.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcViewProductHistory, FormName, this.gcViewProductHistory.Name + ".xml");
        }

        private void gvViewDocuments_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so it is converted to grid client
            // coordinates before the hit test.
            Point p = gcViewProductHistory.PointToClient(Control.MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = gvViewProductHistory.CalcHitInfo(p);
            if (hit.InRowCell)
            {
                int hit_row_handle = hit.RowHandle;
                // Double-clicks on the auto-filter row are ignored; only real row cells open a
                // document.
                if (hit_row_handle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                {
                    this.showDocumentDetails((ResponseProductHistory)gvViewProductHistory.GetRow(hit_row_handle));
                }

            }
        }

        /// <summary>
        /// The form to open is chosen by which EnumDocumentTypeSelector set contains
        /// Document_type_id. Sets are checked in order (issue, receive, warehouse move, receive
        /// from production), and the first match wins. A type in none of them opens nothing.
        /// </summary>
        private void showDocumentDetails(ResponseProductHistory productHistory)
        {
            if (productHistory != null)
            {
                //ODPRI FORM
                if (EnumDocumentTypeSelector.DOCUMENT_TYPES_ISSUE.Contains(productHistory.Document_type_id))
                {
                    Sale f = new Sale(this._settings, this._mainRibbonControl);
                    // Document_head_id is nullable. GetValueOrDefault passes 0 when it is null.
                    f.showSpecificHeadId(productHistory.Document_erp_setting_id, productHistory.Document_head_id.GetValueOrDefault());
                    // The detail form opens in the same MDI parent as this view.
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(productHistory.Document_type_id) || EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE.Contains(productHistory.Document_type_id))
                {
                    Receive f = new Receive(this._settings, this._mainRibbonControl);
                    f.showSpecificHeadId(productHistory.Document_erp_setting_id, productHistory.Document_head_id.GetValueOrDefault());
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_WAREHOUSE_MOVE.Contains(productHistory.Document_type_id))
                {
                    WarehouseMove f = new WarehouseMove(this._settings, this._mainRibbonControl);
                    f.showSpecificHeadId(productHistory.Document_erp_setting_id, productHistory.Document_head_id.GetValueOrDefault());
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
                else if (EnumDocumentTypeSelector.DOCUMENT_TYPES_RECEIVE_FROM_PRODUCTION.Contains(productHistory.Document_type_id))
                {
                    ReceiveFromProduction f = new ReceiveFromProduction(this._settings, this._mainRibbonControl);
                    f.showSpecificHeadId(productHistory.Document_erp_setting_id, productHistory.Document_head_id.GetValueOrDefault());
                    f.MdiParent = this.MdiParent;
                    f.Show();
                }
            }
        }
        /// <summary>
        /// The ribbon is passed in from outside and its row count can belong to another form, so it
        /// is refreshed whenever this form gets focus.
        /// </summary>
        private void ViewDocuments_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvViewProductHistory);
        }

        private void gvViewDocuments_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView View = sender as GridView;
                // Negative row handles are not data rows. Selected rows are skipped so they keep
                // the selection appearance.
                if (e.RowHandle >= 0 && !View.IsRowSelected(e.RowHandle))
                {
                    ResponseProductHistory responseProductHistory = (ResponseProductHistory)View.GetRow(e.RowHandle);
                    // Later assignments override earlier ones, so an active or rejected status
                    // decides the colour even when the row is also marked exported.
                    if (responseProductHistory.Marked_exported) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#A2D6E8");
                    if (responseProductHistory.Document_head_id_status == EnumStatus.ACTIVE_DOCUMENT) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#CCFFCC");
                    if (responseProductHistory.Document_head_id_status == EnumStatus.REJECTED_DOCUMENT) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFCCCC");
                    // HighPriority lets this colour take precedence over the odd-row appearance
                    // that the designer enables.
                    e.HighPriority = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while styling, such as a row that is not a ResponseProductHistory,
                // is reported in a message box.
                XtraMessageBox.Show(ex.Message);
                return;
            }
        }

        private void gvViewDocuments_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // For columns whose field name is STATUS in any letter case, Int32 status codes are
            // shown as localised text. null, non-Int32 values and unknown codes are shown blank.
            if (e.Column.FieldName.ToUpper() == "STATUS")
            {
                if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == EnumStatus.ACTIVE_DOCUMENT) e.DisplayText = ls.GetString("Document_Active");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == EnumStatus.CLOSED_DOCUMENT) e.DisplayText = ls.GetString("Document_InActive");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == EnumStatus.REJECTED_DOCUMENT) e.DisplayText = ls.GetString("Document_Rejected");
                else e.DisplayText = "";
            }
        }

        private void txtWarehouseSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The designer disables typing in this editor, so a warehouse can be set only through
            // this dialog. If it is cancelled, the previous choice stays.
            using (SearchLocation form = new SearchLocation(_settings, "", true))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The Tag keeps the whole Location for ParseFilterQueryForUrl, while the text
                    // shows only its name.
                    this.txtWarehouseCode.Tag = form._selectedLocation;
                    this.txtWarehouseCode.Text = form._selectedLocation.name;
                }
            }
        }

        private void txtProductCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Picking a product only fills the fields. The history loads when the filter button is
            // pressed.
            using (SearchProduct form = new SearchProduct(_settings))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Null or empty product properties are written as "", so a box never keeps a
                    // value from the previous product.
                    this.txtProductCode.Text = !String.IsNullOrEmpty(form._selectedProduct.code) ? form._selectedProduct.code : "";
                    this.txtProductName.Text = !String.IsNullOrEmpty(form._selectedProduct.name) ? form._selectedProduct.name : "";
                    this.txtProductDefaultBarcode.Text = !String.IsNullOrEmpty(form._selectedProduct.product_barcode_barcode) ? form._selectedProduct.product_barcode_barcode : "";
                    this.txtProductComparisonCode.Text = !String.IsNullOrEmpty(form._selectedProduct.comparison_code) ? form._selectedProduct.comparison_code : "";
                }
            }
        }
    }
}
