/*
 * Shows the document settings list in a read-only grid and lets the user open, create and export
 * entries. The constructor builds localised captions and a list of hidden columns, gives the grid
 * an empty typed source and restores its saved layout. Each load goes through getDocumentsAsync,
 * which fetches the JSON list from the settings API and hands it to FillControlsWithDocumentsData
 * for binding, renaming, hiding and refocusing. The edit and new-document dialogs record the id of
 * the saved entry in _selectedErpSettingId before the list reloads, so the reload can focus that
 * row. Closing the form clears column filters and saves the grid layout.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Documents;

namespace WMS.Manager.Settings
{
    public partial class DocumentSettings : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key under which GridLocalisation loads the grid layout in the constructor and saves it
        /// on closing; both calls must use the same value to find the same stored layout.
        /// </summary>
        private const string FormName = "DocumentSettings";

        private WmsSettings _settings = null;
        private RibbonControl _mainRibbonControl = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        /// <summary>
        /// Id of the entry to focus after the next reload. The edit and new-document dialogs set
        /// it, and scrollToSelectedErpSettingId reads it and then clears it, so it affects only one
        /// refresh.
        /// </summary>
        private int? _selectedErpSettingId = null;

        /// <summary>
        /// Latest list returned by the API; it becomes the grid's data source, so grid rows are
        /// these Document objects and GetRow can be cast back to Document.
        /// </summary>
        private List<Document> _documentList;
        /// <summary>
        /// Names of columns to hide, and a map from column name to localised caption. Both are
        /// filled once from the constructor and applied again after every load by
        /// RenameAndHideColumns.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();

        LocalisedString ls = null;

        /// <summary>
        /// The settings supply the culture for localisation and the API connection; the ribbon
        /// control receives the row count after each load.
        /// </summary>
        public DocumentSettings(WmsSettings settings, RibbonControl ribbonControl)
        {
            this._settings = settings;
            this._mainRibbonControl = ribbonControl;

            // Controls must exist before their text is localised, and ls must exist before
            // LocaliseFormControls runs, so this order matters.
            InitializeComponent();
            ls = new LocalisedString(this._settings.CInfo);
            // Requests made through this service, such as "documents/list", are relative to this
            // settings API path.
            apiService = new ApiService(_settings, "/ManagerDocumentSettingApi.svc/");


            // Must run only once per form: SetColumnCaptions uses Dictionary.Add, which throws
            // ArgumentException if a caption key is added a second time.
            LocaliseFormControls();

            // Binding an empty typed list before InitGrid lets the grid know the Document row
            // shape before the saved layout from the xml file is applied; the real data arrives
            // later from getDocumentsAsync.
            gcDocuments.ForceInitialize();
            gcDocuments.DataSource = new List<Domain.Manager.Internal.Document>();

            GridLocalisation gLoc = new GridLocalisation();
            gLoc.InitGrid(gcDocuments, FormName, this.gcDocuments.Name + ".xml");
        }


        /// <summary>
        /// The first fetch starts on Load instead of in the constructor, so the grid and its
        /// loading panel already exist when the request begins.
        /// </summary>
        private void DocumentSettings_Load(object sender, EventArgs e)
        {
            getDocumentsAsync();
        }

        /// <summary>
        /// Column filters are cleared first, so the layout saved under FormName does not keep a
        /// filter into the next opening.
        /// </summary>
        private void DocumentSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.gvDocuments.ClearColumnsFilter();
            
            GridLocalisation gLoc = new GridLocalisation();
            gLoc.SaveGrid(gcDocuments, FormName, gcDocuments.Name + ".xml");
        }

        /// <summary>
        /// Being async void, callers cannot await it and an exception would not reach them, so
        /// every failure is caught here. Each path that ends, whether success, HTTP error or
        /// exception, resets the cursor and hides the loading panel. It is called from Load, from
        /// the filter button and after each dialog closes.
        /// </summary>
        private async void getDocumentsAsync()
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.AppStarting;
                gvDocuments.ShowLoadingPanel();

                // Non-success status codes do not throw here; they go to the else branch, while
                // network or deserialisation errors go to the catch.
                HttpResponseMessage response = await apiService.Client.GetAsync("documents/list");

                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;

                    // The JSON body is an array of Document objects; an empty array gives an empty
                    // list and an empty grid.
                    _documentList = JsonConvert.DeserializeObject<List<Document>>(responseData);


                    FillControlsWithDocumentsData();

                    // hide grid loading panel
                    Cursor = System.Windows.Forms.Cursors.Default;
                    gvDocuments.HideLoadingPanel();
                }
                else
                {
                    // The error body is turned into a CustomHTTPErrorDetail, and only its eCode is
                    // shown to the user.
                    ExceptionDeserializer ExDes = new ExceptionDeserializer(ls);
                    CustomHTTPErrorDetail errorDetail = ExDes.getErrorDetail(response);

                    XtraMessageBox.Show(errorDetail.eCode);

                    // hide grid loading panel
                    Cursor = System.Windows.Forms.Cursors.Default;
                    gvDocuments.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                // hide grid loading panel
                Cursor = System.Windows.Forms.Cursors.Default;
                gvDocuments.HideLoadingPanel();

                ExceptionDeserializer ExDes = new ExceptionDeserializer(ls);
                // The method name is passed along so the shown message can identify where the
                // error was caught.
                XtraMessageBox.Show(ExDes.getCatchErrorDetail(ex, null, "getDocumentsAsync"));
            }
        }

        /// <summary>
        /// Binds the latest list, then applies captions and hidden columns from the design xml, and
        /// only then moves the focus, because focusing must follow the final row order of the
        /// refreshed data.
        /// </summary>
        private void FillControlsWithDocumentsData()
        {
            gcDocuments.DataSource = _documentList;
            // Updates the row count on the main ribbon from the view after the new source is
            // bound.
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDocuments);

            // With auto width off, columns keep their own widths and the grid scrolls sideways
            // instead of squeezing every column into the visible width.
            gvDocuments.OptionsView.ColumnAutoWidth = false;
            gvDocuments.ClearSelection();

            // get the design xml file path
            string relativeDesignFilePath = "DocumentSettings\\" + gvDocuments.Name + ".xml";

            // Captions and hiding are applied after each bind, not only once, since a new data
            // source can bring the grid's columns back.
            RenameAndHideColumns(gvDocuments, columnCaptions, hiddenColumns, relativeDesignFilePath);
            gcDocuments.RefreshDataSource();

            // fix up the selected row after retrieving the data
            scrollToSelectedErpSettingId();
        }

        /// <summary>
        /// Scans row handles from 0 to RowCount - 1 and focuses the first data row whose
        /// erp_setting_id matches. For example, after saving entry 7 the reload focuses the row
        /// with erp_setting_id 7. The id is cleared whether or not a match is found, so a later
        /// reload does not jump back to it.
        /// </summary>
        private void scrollToSelectedErpSettingId()
        {

            if (_selectedErpSettingId.HasValue)
            {
                for (int i = 0; i < gvDocuments.RowCount; i++)
                {
                    // Only data rows hold a Document; IsDataRow filters out other row handles
                    // before the cast.
                    if (gvDocuments.IsDataRow(i))
                    {
                        Document document = (Document)gvDocuments.GetRow(i);

                        if (document != null && document.erp_setting_id == _selectedErpSettingId.Value)
                        {
                            gvDocuments.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
                _selectedErpSettingId = null;
            }
        }

        /// <summary>
        /// The mouse position is in screen coordinates, so it is converted to grid client
        /// coordinates before hit-testing. Only a double-click on a row cell opens the editor;
        /// header or empty-area clicks do nothing.
        /// </summary>
        private void gvDocuments_DoubleClick(object sender, EventArgs e)
        {
            //Get the point where the mouse is clicked
            System.Drawing.Point DataPoint = gcDocuments.PointToClient(Control.MousePosition);

            //CalcHitInfo method is used to find out information about the view
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gvDocuments.CalcHitInfo(DataPoint);

            //If the row is clicked
            if (hitInfo.InRowCell)
            {
                int RowHandle = hitInfo.RowHandle;
                if (RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                {
                    // The row object is the Document bound from _documentList, so it can be cast
                    // directly and handed to the edit dialog.
                    EditDocument_Click((Document)gvDocuments.GetRow(RowHandle));
                }
            }
        }

        /// <summary>
        /// Opens the modal editor for an existing entry. After the dialog closes, a returned entry
        /// with a positive erp_setting_id is remembered so the reload focuses it; an id of zero or
        /// less leaves the focus unchanged.
        /// </summary>
        private void EditDocument_Click(Document documentSettings)
        {
            try
            {
                // The using block disposes the dialog once its result has been read.
                using (EditDocument ed = new EditDocument(documentSettings, _settings))
                {
                    ed.StartPosition = FormStartPosition.CenterParent;
                    ed.ShowDialog();
                    Document document = ed.getDocument();
                    if (document != null && document.erp_setting_id > 0)
                    {
                        _selectedErpSettingId = document.erp_setting_id;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
            // Sits outside the try, so the list reloads even if the dialog threw and its message
            // was shown.
            getDocumentsAsync();
        }

        // Localisation                                            
        private void LocaliseFormControls()
        {
            // captions
            this.Text = ls.GetString("Documents_FormTitle");

            // buttons
            btnNewDocument.Text = ls.GetString("Documents_btnNewDocument");
            // Overwrites the button texts set in the designer with strings from the current
            // culture.
            btnFilterDocuments.Text = ls.GetString("Documents_btnFilterDocuments");
            btnFilterClear.Text = ls.GetString("Documents_btnFilterClear");
            btnExportView.Text = ls.GetString("Documents_btnExportView");

            // Both lists are filled here, once from the constructor, and used after every load in
            // FillControlsWithDocumentsData.
            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Thin wrapper that hands the view, captions, hidden names and the design xml path to
        /// GridLocalisation, which does the actual renaming and hiding.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation gLoc = new GridLocalisation();
            gLoc.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Maps each grid column name to a localised caption. Keys must be unique, because Add
        /// throws on a repeated key. The entries from TRUCK_REQUIRED onward read resource keys with
        /// the "Column_" prefix instead of "Documents_".
        /// </summary>
        private void SetColumnCaptions()
        {
            // Although hidden by default, ERP_SETTING_ID still gets a caption here, so the name is
            // used if the column is shown through the grid.
            this.columnCaptions.Add("ERP_SETTING_ID", ls.GetString("Documents_ERP_SETTING_ID"));
            this.columnCaptions.Add("ERP_DOCUMENT_TYPE", ls.GetString("Documents_ERP_DOCUMENT_TYPE"));
            this.columnCaptions.Add("TITLE", ls.GetString("Documents_TITLE"));
            this.columnCaptions.Add("WMS_MASK", ls.GetString("Documents_WMS_MASK"));
            this.columnCaptions.Add("DOCUMENT_TYPE_ID", ls.GetString("Documents_DOCUMENT_TYPE_ID"));
            this.columnCaptions.Add("DESCRIPTION", ls.GetString("Documents_DESCRIPTION"));
            this.columnCaptions.Add("LAST_USED_WMS_NUM", ls.GetString("Documents_LAST_USED_WMS_NUM"));
            this.columnCaptions.Add("LAST_USED_ERP_NUM", ls.GetString("Documents_LAST_USED_ERP_NUM"));
            this.columnCaptions.Add("ID_STATUS", ls.GetString("Documents_ID_STATUS"));

            this.columnCaptions.Add("LOCATION_FROM_REQUIRED", ls.GetString("Documents_LOCATION_FROM_REQUIRED"));
            this.columnCaptions.Add("LOCATION_TO_REQUIRED", ls.GetString("Documents_LOCATION_TO_REQUIRED"));
            this.columnCaptions.Add("DEPARTMENT_REQUIRED", ls.GetString("Documents_DEPARTMENT_REQUIRED"));
            this.columnCaptions.Add("ADD_PACK_AMOUNT_ON_POSITION", ls.GetString("Documents_ADD_PACK_AMOUNT_ON_POSITION"));
            this.columnCaptions.Add("WORKER_ID", ls.GetString("Documents_WORKER_ID"));
            this.columnCaptions.Add("DEFAULT_ORDER_CONFIRM_STATUS", ls.GetString("Documents_DEFAULT_ORDER_CONFIRM_STATUS"));
            this.columnCaptions.Add("NUMBER_OF_PACKAGES", ls.GetString("Documents_NUMBER_OF_PACKAGES"));
            this.columnCaptions.Add("BLOCK_EXPORT", ls.GetString("Documents_BLOCK_EXPORT"));
            this.columnCaptions.Add("ALLOW_ISSUE_LOT_NOT_ON_STOCK", ls.GetString("Documents_ALLOW_ISSUE_LOT_NOT_ON_STOCK"));
            this.columnCaptions.Add("SAOP_GET_PDF_FOR_DOCUMENT", ls.GetString("Documents_SAOP_GET_PDF_FOR_DOCUMENT"));
            this.columnCaptions.Add("SAOP_REPORT_ID_FOR_DOCUMENT", ls.GetString("Documents_SAOP_REPORT_ID_FOR_DOCUMENT"));

            this.columnCaptions.Add("CONVERT_RECEIVE_TO_SALE_ON_EXPORT", ls.GetString("Documents_CONVERT_RECEIVE_TO_SALE_ON_EXPORT"));
            this.columnCaptions.Add("CLOSE_ERP_DOCUMENT_ON_EXPORT", ls.GetString("Documents_CLOSE_ERP_DOCUMENT_ON_EXPORT"));
            this.columnCaptions.Add("DISABLE_AUTOMATIC_POSTING_IN_ERP", ls.GetString("Documents_DISABLE_AUTOMATIC_POSTING_IN_ERP"));
            this.columnCaptions.Add("FEFO_ISSUE_MANDATORY", ls.GetString("Documents_FEFO_ISSUE_MANDATORY"));
            this.columnCaptions.Add("SCANNED_CODE_REFLECTION", ls.GetString("Documents_SCANNED_CODE_REFLECTION"));
            this.columnCaptions.Add("ADD_AMOUNT_IN_GS1_WHEN_SCANNED", ls.GetString("Documents_ADD_AMOUNT_IN_GS1_WHEN_SCANNED"));
            this.columnCaptions.Add("ADD_AMOUNT_IN_PACKING_WHEN_SCANNED", ls.GetString("Documents_ADD_AMOUNT_IN_PACKING_WHEN_SCANNED"));
            this.columnCaptions.Add("FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED", ls.GetString("Documents_FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED"));
            this.columnCaptions.Add("ADD_ONE_PIECE_WHEN_SCANNED", ls.GetString("Documents_ADD_ONE_PIECE_WHEN_SCANNED"));
            this.columnCaptions.Add("ALLOW_CONNECTING_MULTIPLE_DOCUMENTS", ls.GetString("Documents_ALLOW_CONNECTING_MULTIPLE_DOCUMENTS"));
            this.columnCaptions.Add("EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER", ls.GetString("Documents_EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER"));
            this.columnCaptions.Add("AUTOMATIC_PRODUCT_CONFIRM", ls.GetString("Documents_AUTOMATIC_PRODUCT_CONFIRM"));

            this.columnCaptions.Add("BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED", ls.GetString("Documents_BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED"));
            this.columnCaptions.Add("CUSTOM_FIELD_1_NAME", ls.GetString("Documents_CUSTOM_FIELD_1_NAME"));
            this.columnCaptions.Add("CUSTOM_FIELD_2_NAME", ls.GetString("Documents_CUSTOM_FIELD_2_NAME"));
            this.columnCaptions.Add("GENERATE_LABEL", ls.GetString("Documents_GENERATE_LABEL"));
            this.columnCaptions.Add("ALLOW_NEGATIVE_AMOUNT_ON_POSITION", ls.GetString("Documents_ALLOW_NEGATIVE_AMOUNT_ON_POSITION"));
            this.columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED", ls.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED"));
            this.columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING", ls.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING"));
            this.columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER", ls.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER"));
            this.columnCaptions.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING", ls.GetString("Documents_SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING"));
            this.columnCaptions.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS", ls.GetString("Documents_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS"));
            this.columnCaptions.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING", ls.GetString("Documents_SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING"));

            this.columnCaptions.Add("TRUCK_REQUIRED", ls.GetString("Column_TRUCK_REQUIRED"));
            this.columnCaptions.Add("DELIVERY_WORKER_REQUIRED", ls.GetString("Column_DELIVERY_WORKER_REQUIRED"));
            this.columnCaptions.Add("AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT", ls.GetString("Column_AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT"));
            this.columnCaptions.Add("DEFAULT_PRINTER_ON_DOCUMENT", ls.GetString("Column_DEFAULT_PRINTER_ON_DOCUMENT"));
            this.columnCaptions.Add("EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER", ls.GetString("Column_EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER"));
            this.columnCaptions.Add("EXPORT_POSITION_ORDER", ls.GetString("Column_EXPORT_POSITION_ORDER"));
            this.columnCaptions.Add("HIDE_DOCUMENT_INTERNAL_NOTE", ls.GetString("Column_HIDE_DOCUMENT_INTERNAL_NOTE"));
            this.columnCaptions.Add("HIDE_DOCUMENT_NOTE", ls.GetString("Column_HIDE_DOCUMENT_NOTE"));
            this.columnCaptions.Add("HIDE_POSITION_INTERNAL_NOTE", ls.GetString("Column_HIDE_POSITION_INTERNAL_NOTE"));
            this.columnCaptions.Add("HIDE_POSITION_NOTE", ls.GetString("Column_HIDE_POSITION_NOTE"));
            this.columnCaptions.Add("ID_PRINTER", ls.GetString("Column_ID_PRINTER"));
            this.columnCaptions.Add("JUNGHEINRICH_ENABLED", ls.GetString("Column_JUNGHEINRICH_ENABLED"));
            this.columnCaptions.Add("LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES", ls.GetString("Column_LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES"));
            this.columnCaptions.Add("PANTHEON_SHOW_CERTIFICATE_WARNING", ls.GetString("Column_PANTHEON_SHOW_CERTIFICATE_WARNING"));
            this.columnCaptions.Add("PANTHEON_SHOW_DESCRIPTION_WARNING", ls.GetString("Column_PANTHEON_SHOW_DESCRIPTION_WARNING"));
            this.columnCaptions.Add("PANTHEON_SHOW_NOTE_WARNING", ls.GetString("Column_PANTHEON_SHOW_NOTE_WARNING"));
            this.columnCaptions.Add("PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING", ls.GetString("Column_PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING"));
            this.columnCaptions.Add("PRICER_ENABLED", ls.GetString("Column_PRICER_ENABLED"));
            this.columnCaptions.Add("PRINTER_PRIORITY_ON_DOCUMENT", ls.GetString("Column_PRINTER_PRIORITY_ON_DOCUMENT"));
            this.columnCaptions.Add("SERIAL_NUMBER_IS_OPTIONAL", ls.GetString("Column_SERIAL_NUMBER_IS_OPTIONAL"));
            this.columnCaptions.Add("WMS_ORDER", ls.GetString("Column_WMS_ORDER"));
        }

        /// <summary>
        /// Columns named here start hidden after each load; only the columns not listed, such as
        /// TITLE and the last used numbers, stay visible.
        /// </summary>
        private void SetHiddenColumns()
        {
            this.hiddenColumns.Add("ERP_SETTING_ID");
            this.hiddenColumns.Add("ID_STATUS");
            this.hiddenColumns.Add("DOCUMENT_TYPE_ID");
            this.hiddenColumns.Add("WORKER_ID");
            this.hiddenColumns.Add("SCANNED_CODE_REFLECTION");
            this.hiddenColumns.Add("ADD_AMOUNT_IN_GS1_WHEN_SCANNED");
            this.hiddenColumns.Add("ADD_AMOUNT_IN_PACKING_WHEN_SCANNED");
            this.hiddenColumns.Add("FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED");
            this.hiddenColumns.Add("ADD_ONE_PIECE_WHEN_SCANNED");
            this.hiddenColumns.Add("ALLOW_ISSUE_LOT_NOT_ON_STOCK");
            this.hiddenColumns.Add("SAOP_GET_PDF_FOR_DOCUMENT");
            this.hiddenColumns.Add("SAOP_REPORT_ID_FOR_DOCUMENT");

            this.hiddenColumns.Add("LOCATION_FROM_REQUIRED");
            this.hiddenColumns.Add("LOCATION_TO_REQUIRED");
            this.hiddenColumns.Add("DEPARTMENT_REQUIRED");
            this.hiddenColumns.Add("ADD_PACK_AMOUNT_ON_POSITION");
            this.hiddenColumns.Add("WORKER_ID");
            this.hiddenColumns.Add("DEFAULT_ORDER_CONFIRM_STATUS");
            this.hiddenColumns.Add("NUMBER_OF_PACKAGES");
            this.hiddenColumns.Add("BLOCK_EXPORT");
            this.hiddenColumns.Add("CONVERT_RECEIVE_TO_SALE_ON_EXPORT");
            this.hiddenColumns.Add("CLOSE_ERP_DOCUMENT_ON_EXPORT");
            this.hiddenColumns.Add("DISABLE_AUTOMATIC_POSTING_IN_ERP");
            this.hiddenColumns.Add("FEFO_ISSUE_MANDATORY");
            this.hiddenColumns.Add("SCANNED_CODE_REFLECTION");
            this.hiddenColumns.Add("ADD_AMOUNT_IN_GS1_WHEN_SCANNED");
            this.hiddenColumns.Add("ADD_AMOUNT_IN_PACKING_WHEN_SCANNED");
            this.hiddenColumns.Add("FILL_TO_THE_EXPECTED_QUANTITY_WHEN_SCANNED");
            this.hiddenColumns.Add("ADD_ONE_PIECE_WHEN_SCANNED");
            this.hiddenColumns.Add("ALLOW_CONNECTING_MULTIPLE_DOCUMENTS");
            this.hiddenColumns.Add("EXPORT_POSITION_NOTE_TO_SAOP_WORK_ORDER");
            this.hiddenColumns.Add("AUTOMATIC_PRODUCT_CONFIRM");
            this.hiddenColumns.Add("BLOCK_DOCUMENT_CLOSE_IF_NOT_100_COMPLETED");
            this.hiddenColumns.Add("GENERATE_LABEL");
            this.hiddenColumns.Add("ALLOW_NEGATIVE_AMOUNT_ON_POSITION");
            this.hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED");
            this.hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_OR_DATE_NOT_AS_EXPECTED_STRING");
            this.hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER");
            this.hiddenColumns.Add("SET_POSITION_NOTE_IF_SERIAL_DATE_SHORTER_THAN_THE_MINIMUM_FOR_CUSTOMER_STRING");
            this.hiddenColumns.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS");
            this.hiddenColumns.Add("SET_DOCUMENT_NOTE_IF_POSITION_NOTE_FOR_SERIAL_OR_DATE_EXISTS_STRING");
            this.hiddenColumns.Add("SERIAL_NUMBER_IS_OPTIONAL");
            this.hiddenColumns.Add("EXPORT_DOCUMENT_NOTE_TO_SAOP_WORK_ORDER");
            this.hiddenColumns.Add("LIMIT_AMOUNT_ON_POSITION_BY_PACKAGES");

            this.hiddenColumns.Add("HIDE_DOCUMENT_NOTE");
            this.hiddenColumns.Add("HIDE_DOCUMENT_INTERNAL_NOTE");
            this.hiddenColumns.Add("HIDE_POSITION_NOTE");
            this.hiddenColumns.Add("HIDE_POSITION_INTERNAL_NOTE");
            this.hiddenColumns.Add("AUTOMATICALLY_CONFIRM_ALL_LOCATIONS_ON_DOCUMENT");
            this.hiddenColumns.Add("EXPORT_POSITION_ORDER");
            this.hiddenColumns.Add("ID_PRINTER");
            this.hiddenColumns.Add("DEFAULT_PRINTER_ON_DOCUMENT");
            this.hiddenColumns.Add("PRINTER_PRIORITY_ON_DOCUMENT");
            this.hiddenColumns.Add("PANTHEON_SHOW_CERTIFICATE_WARNING");
            this.hiddenColumns.Add("PANTHEON_SHOW_NOTE_WARNING");
            this.hiddenColumns.Add("PANTHEON_SHOW_DESCRIPTION_WARNING");
            this.hiddenColumns.Add("PANTHEON_SHOW_TECHNICAL_DESCRIPTION_WARNING");
            this.hiddenColumns.Add("PRICER_ENABLED");
            this.hiddenColumns.Add("JUNGHEINRICH_ENABLED");
            this.hiddenColumns.Add("WMS_ORDER");
            this.hiddenColumns.Add("TRUCK_REQUIRED");
            this.hiddenColumns.Add("DELIVERY_WORKER_REQUIRED");
        }

        /// <summary>
        /// Opens the same editor with null instead of an existing Document. The new entry's id,
        /// when positive, is remembered before the reload so the new row gets focus. The reload is
        /// inside the try, so it does not run if the dialog throws.
        /// </summary>
        private void btnNewDocument_Click(object sender, EventArgs e)
        {
            try
            {
                using (EditDocument ed = new EditDocument(null, _settings))
                {
                    ed.StartPosition = FormStartPosition.CenterParent;
                    ed.ShowDialog();

                    Document document = ed.getDocument();
                    if (document != null && document.erp_setting_id > 0)
                    {
                        _selectedErpSettingId = document.erp_setting_id;
                    }
                    // The reload starts before the using block disposes the dialog, but the id has
                    // already been read from it.
                    getDocumentsAsync();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Filtering is done in the grid's auto filter row, so this button only reloads the list
        /// from the API, keeping any active column filters.
        /// </summary>
        private void btnFilterDocuments_Click(object sender, EventArgs e)
        {
            getDocumentsAsync();
        }

        private void btnFilterClear_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports only when the rows are few enough or the user agrees to continue. For example,
        /// 1000 rows export at once, while 1001 rows bring up a prompt where only Yes continues;
        /// No, Cancel or closing the box returns without exporting.
        /// </summary>
        private void btnExportView_Click(object sender, EventArgs e)
        {
            // DataRowCount counts data rows in the current view, so active filters lower the count
            // checked against the limit.
            if (gvDocuments.DataRowCount > 1000)
            {
                DialogResult dialogresult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);

                if (dialogresult != DialogResult.Yes)
                {
                    return;
                }
            }

            GridExporter gridExporter = new GridExporter();
            // The export preview uses the grid and its current view, with the form's Name passed
            // along.
            gridExporter.ShowPreview(gcDocuments, gvDocuments, this.Name);
        }
    }
}
