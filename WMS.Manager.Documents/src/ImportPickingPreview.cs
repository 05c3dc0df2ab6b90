/*
 * Lets a user build, preview and save a picking import setting. A chosen Excel, text, CSV or XML
 * file is read through FileReadData using the current split mode, start row, ignore text and
 * encoding, then shown in a read-only preview grid. A one-row grid above the preview binds each
 * file column to a field key such as PRODUCT_CODE. Handlers of the separator, start-row,
 * ignore-text and format boxes write into the shared _importSettings object and call reloadFile,
 * which rebuilds both grids. Settings are loaded by id with an HTTP GET and saved through an HTTP
 * POST after validation.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMS.Domain.Enumerators;
using WMS.Domain.Manager.Request;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common.ExcelReader;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;
using WMS.Manager.Common;
using System.Data;
using System.Linq;
using System.Net.Http;
using WMS.Domain.Manager;

namespace WMS.Manager.Documents
{
    public class ImportPickingPreview : XtraForm
    {
        private Size GRID_MIN_SIZE = new Size(500, 0);
        /// <summary>
        /// Created in the constructor with a base service path. Both the GET in
        /// getPickingImportSetting and the POST in mergePickingImportSetting use its Client with
        /// relative paths that start with picking_import_setting.
        /// </summary>
        private ApiService apiServiceManager = null;

        /// <summary>
        /// Supplies the culture for localisation and the user id sent as workerId on save. It is
        /// also passed to each search dialog the button editors open.
        /// </summary>
        private WmsSettings _settings = null;
        /// <summary>
        /// Built from the settings' culture before any text is localised. Every caption, message
        /// and error detail on this form goes through it.
        /// </summary>
        LocalisedString ls = null;
        /// <summary>
        /// Used only to show the preview grid's row count through MainRibbonFunctions.SetRowCount,
        /// both after new data is shown and when the form is activated.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl _mainRibbonControl = null;
        private List<String> hiddenColumns = new List<String>();
        private List<String> level1hiddenColumns = new List<String>();
        private List<String> customerHiddenColumns = new List<String>();
        private List<String> warehouseHiddenColumns = new List<String>();
        private Dictionary<String, String> columnCaptions = new Dictionary<string, string>();
        private Dictionary<String, String> level1ColumnCaptions = new Dictionary<string, string>();
        private Dictionary<String, String> customerCaptions = new Dictionary<string, string>();
        private Dictionary<String, String> warehouseCaptions = new Dictionary<string, string>();

        private const String FormName = "ImportPickingPreview";
        /// <summary>
        /// Holds the one working setting that every handler reads and writes. Starting with a new
        /// instance lets handlers write into it before anything is loaded. InitGrid replaces the
        /// reference with the object it is given, so later edits change that same object.
        /// </summary>
        private PickingImportSetting _importSettings = new PickingImportSetting();
        /// <summary>
        /// Picks the supplier or customer label, the document type used by the setting search, and
        /// whether ERP settings of type IN or OUT are offered.
        /// </summary>
        private EnumDocumentType _listDocType = EnumDocumentType.PICKING_ORDER;
        /// <summary>
        /// Stays empty until a file is chosen. While it is empty, reloadFile returns at once, so
        /// editor changes only update _importSettings.
        /// </summary>
        private String _currFilePath = "";

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnLoadExcel;
        private DevExpress.XtraGrid.GridControl gcImportBindColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView gvImportBindColumn;
        private DevExpress.XtraGrid.GridControl gcImportPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gvImportPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.ButtonEdit beDepartment;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit beWarehouse;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ButtonEdit beCustomer;
        private DevExpress.XtraEditors.LabelControl lblImportSettingTxt;
        private DevExpress.XtraEditors.ButtonEdit beName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnAddNew;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit teStartWithRow;
        private DevExpress.XtraEditors.CheckEdit ceStartWithRow;
        private DevExpress.XtraEditors.TextEdit teFixedFieldMask;
        private DevExpress.XtraEditors.TextEdit teCsvSeparator;
        private DevExpress.XtraEditors.RadioGroup rgCsvSeparator;
        private DevExpress.XtraEditors.TextEdit teDateFormat;
        private DevExpress.XtraEditors.LabelControl lblDateFormat;
        private DevExpress.XtraEditors.ButtonEdit beDocumentErpSetting;
        private DevExpress.XtraEditors.LabelControl lblDocumentErpSetting;
        private DevExpress.XtraEditors.LabelControl lblIgnoreText;
        private DevExpress.XtraEditors.TextEdit teIgnoreText;
        private DevExpress.XtraEditors.LabelControl lblDecimalDelimiter;
        private DevExpress.XtraEditors.ComboBoxEdit cbDecimalDelimiter;
        private DevExpress.XtraEditors.ComboBoxEdit cbXmlTables;
        private DevExpress.XtraEditors.ComboBoxEdit cbEncoding;
        private DevExpress.XtraEditors.LabelControl lblEncoding;
        private DevExpress.XtraEditors.LabelControl lblXmlTables;
        private DevExpress.XtraEditors.LabelControl lblErpDocumentNumberInFormat;
        private DevExpress.XtraEditors.TextEdit teErpDocumentNumberInFormat;
        private DevExpress.XtraEditors.TextEdit teErpDocumentNumberOutFormat;
        private DevExpress.XtraEditors.LabelControl lblErpDocumentNumberOutFormat;
        private DevExpress.XtraEditors.CheckEdit ceSaveFileNameInCustomField1;
        private DevExpress.XtraEditors.CheckEdit ceSaveFileNameInCustomField2;

        #region Constructors
        /// <summary>
        /// The order is required. The controls must exist before localisation. Localisation fills
        /// the combo boxes. InitGrid then selects values in those filled lists.
        /// </summary>
        public ImportPickingPreview(WmsSettings settings, DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, PickingImportSetting importSetting, EnumDocumentType listDocType) {
            // Set before LocaliseFormControls runs, because that method reads it to choose the
            // label text for the supplier or customer box.
            _listDocType = listDocType;
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            // The localised strings must exist before InitializeComponent wires handlers that may
            // run during construction and read ls.
            ls = new LocalisedString(_settings.CInfo);
            InitializeComponent();
            // No HTTP call is made during construction; the client is first used when a setting is
            // picked or saved.
            apiServiceManager = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();
            InitGrid(importSetting);
        }
        #endregion

        #region Portable methods

        #region SET
        /// <summary>
        /// Copies a loaded setting into the editors. The combo boxes must already be filled, which
        /// LocaliseFormControls does before this runs in the constructor, because
        /// SetSelectedComboBoxDecimalSeparator does nothing unless both items exist. Passing null
        /// keeps the current setting and leaves the editors as they are.
        /// </summary>
        private void InitGrid(PickingImportSetting importSettings)
        {
            if (importSettings != null)
            {
                // The setting is stored before any editor is touched. The editors' change handlers
                // raised by the assignments below then write into this loaded object and not into
                // the previous one.
                this._importSettings = importSettings;
                // The decimal separator has no change handler, so this selection is the only place
                // a loaded value reaches that combo.
                SetSelectedComboBoxDecimalSeparator(importSettings.decimalDelimiter);
                SetSelectedComboBoxEncoding(importSettings.encoding);
                // The name box has no change handler; the name is read back only in
                // saveImportPreferences.
                beName.Text = importSettings.name;
                teStartWithRow.Text = importSettings.startWithRow.ToString();
                // For example, a startWithRow of 3 ticks the box, while 1 or 0 leaves it clear.
                // Changing Checked raises ceStartWithRow_CheckedChanged, which writes the row
                // number back and reloads the preview.
                ceStartWithRow.Checked = (importSettings.startWithRow > 1);

                // A delimiter takes priority over a fixed field mask. When both are empty, the
                // radio group keeps its current value.
                if (!String.IsNullOrEmpty(importSettings.delimiter))
                {
                    // A tab character is shown as the "tab" radio item, not as text in the
                    // separator box.
                    if (importSettings.delimiter.Equals("\t"))
                        rgCsvSeparator.EditValue = "tab";
                    else
                    {
                        // The separator text is written before the mode is switched to "char".
                        // Otherwise rgCsvSeparator_SelectedIndexChanged would find an empty box,
                        // move focus there and return without storing the delimiter.
                        teCsvSeparator.Text = importSettings.delimiter;
                        rgCsvSeparator.EditValue = "char";
                    }
                }
                else if (!String.IsNullOrEmpty(importSettings.fixedFieldMask))
                {
                    // The mask is set before the mode for the same reason as the separator: the
                    // radio handler returns early when the "fixed" box is empty.
                    teFixedFieldMask.Text = importSettings.fixedFieldMask;
                    rgCsvSeparator.EditValue = "fixed";
                }

                // Changing this text raises teDateFormat_EditValueChanged. That handler stores an
                // empty format as "yyMMdd", so a loaded empty format comes back as that default.
                teDateFormat.Text = importSettings.dateFormat;
                teIgnoreText.Text = importSettings.ignoreText;
                // Changing this text raises the In-format handler, which stores the trimmed text
                // and clears any red error colour.
                teErpDocumentNumberInFormat.Text = importSettings.erpDocumentNumberInFormat;
                teErpDocumentNumberOutFormat.Text = importSettings.erpDocumentNumberOutFormat;
                ceSaveFileNameInCustomField1.Checked = importSettings.saveFileNameInCustomField1;
                ceSaveFileNameInCustomField2.Checked = importSettings.saveFileNameInCustomField2;
            }
        }

        /// <summary>
        /// Builds a single tooltip from the In-format editor's designer tooltip and assigns it to
        /// both the In-format and Out-format editors, so both show the same text. Both item lists
        /// are cleared first, so calling this again does not duplicate items.
        /// </summary>
        private void LoadErpDocumentNumberInOutFormatTip()
        {
            if (teErpDocumentNumberInFormat.SuperTip != null)
                teErpDocumentNumberInFormat.SuperTip.Items.Clear();

            if (teErpDocumentNumberOutFormat.SuperTip != null)
                teErpDocumentNumberOutFormat.SuperTip.Items.Clear();

            // This depends on the designer having given the In editor a SuperToolTip. The
            // designer's single "Primer" item was cleared above and is replaced by three localised
            // items.
            SuperToolTip superTooltip = teErpDocumentNumberInFormat.SuperTip;
            superTooltip.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            DevExpress.Utils.ToolTipTitleItem titleItem1 = new DevExpress.Utils.ToolTipTitleItem() { Text = ls.GetString("ImportPickingPreview_erpDocumentNumberInFormat_superToolTipTitle") };
            DevExpress.Utils.ToolTipItem item1 = new DevExpress.Utils.ToolTipItem() { Text = ls.GetString("ImportPickingPreview_erpDocumentNumberInFormat_superToolTipContent") };
            DevExpress.Utils.ToolTipTitleItem titleItem2 = new DevExpress.Utils.ToolTipTitleItem() { Text = ls.GetString("ImportPickingPreview_erpDocumentNumberInFormat_superToolTipFooter") };

            superTooltip.Items.Add(titleItem1);
            superTooltip.Items.Add(item1);
            superTooltip.Items.Add(titleItem2);

            teErpDocumentNumberInFormat.SuperTip = superTooltip;
            // The Out editor's own designer tooltip object is dropped, so from here on both
            // editors refer to one SuperToolTip instance.
            teErpDocumentNumberOutFormat.SuperTip = superTooltip;
        }

        /// <summary>
        /// The order matters: SetSelectedComboBoxDecimalSeparator maps "," to index 0 and "." to
        /// index 1, and only acts when exactly these two items exist.
        /// </summary>
        private void LoadComboBoxDecimalSeparator()
        {
            cbDecimalDelimiter.Properties.Items.Clear();

            cbDecimalDelimiter.Properties.Items.Add(",");
            cbDecimalDelimiter.Properties.Items.Add(".");
        }

        /// <summary>
        /// The items are the enum values themselves, not their names. reloadFile and
        /// saveImportPreferences can therefore cast SelectedItem straight back to
        /// IMPORT_FILE_ENCODING.
        /// </summary>
        private void LoadComboBoxEncoding()
        {
            cbEncoding.Properties.Items.Clear();

            foreach (var value in Enum.GetValues(typeof(PickingImportSetting.IMPORT_FILE_ENCODING)))
            {
                cbEncoding.Properties.Items.Add(value);
            }
        }

        /// <summary>
        /// Anything other than "." selects ",". For example, null or ";" both select index 0.
        /// </summary>
        private void SetSelectedComboBoxDecimalSeparator(String separator)
        {
            if (cbDecimalDelimiter != null && cbDecimalDelimiter.Properties.Items.Count == 2)
            {
                // The combo has no change handler, so selecting here neither stores the value nor
                // reloads the preview.
                cbDecimalDelimiter.SelectedIndex = separator == "," ? 0 : (separator == "." ? 1 : 0);
            }
        }

        private void SetSelectedComboBoxEncoding(PickingImportSetting.IMPORT_FILE_ENCODING encoding)
        {
            // An encoding value of -1 falls back to Windows1250, the same default reloadFile and
            // saveImportPreferences use when nothing is selected.
            this.cbEncoding.SelectedItem = (int)encoding != -1 ? encoding : PickingImportSetting.IMPORT_FILE_ENCODING.Windows1250;
        }
        #endregion

        #region LOCALISED
        private void LocaliseFormControls()
        {
            // Resource keys follow the pattern FormName, an underscore, then the control name. For
            // example, labelControl1 reads ImportPickingPreview_labelControl1.
            this.Text = ls.GetString(FormName + "_FormTitle");

            lblImportSettingTxt.Text = "Dobavitelj";
            if(this._listDocType == EnumDocumentType.GOODS_RECIEVED_NOTE)
                lblImportSettingTxt.Text = "Stranka";

            // The tooltip pairs a format pattern with a date written in that pattern.
            this.teDateFormat.ToolTip = "yyyy-MM-dd\n2000-08-15";

            labelControl1.Text = ls.GetString(FormName + "_labelControl1");
            groupControl1.Text = ls.GetString(FormName + "_groupControl1");
            lblDocumentErpSetting.Text = ls.GetString(FormName + "_lblDocumentErpSetting");
            groupControl2.Text = ls.GetString(FormName + "_groupControl2");
            lblImportSettingTxt.Text = ls.GetString(FormName + "_lblImportSettingTxt");
            labelControl2.Text = ls.GetString(FormName + "_labelControl2");
            labelControl3.Text = ls.GetString(FormName + "_labelControl3");
            btnLoadExcel.Text = ls.GetString(FormName + "_btnLoadExcel");
            ceStartWithRow.Text = ls.GetString(FormName + "_ceStartWithRow");
            lblXmlTables.Text = ls.GetString(FormName + "_lblXmlTables");
            lblIgnoreText.Text = ls.GetString(FormName + "_lblIgnoreText");
            lblDecimalDelimiter.Text = ls.GetString(FormName + "_lblDecimalDelimiter");
            lblErpDocumentNumberInFormat.Text = ls.GetString(FormName + "_lblErpDocumentNumberInFormat");
            lblDateFormat.Text = ls.GetString(FormName + "_lblDateFormat");
            lblEncoding.Text = ls.GetString(FormName + "_lblEncoding");
            lblErpDocumentNumberOutFormat.Text = ls.GetString(FormName + "_lblErpDocumentNumberOutFormat");
            // The items are addressed by position, so this relies on the designer order of tab,
            // char and fixed. Only the shown descriptions change; the values stay "tab", "char"
            // and "fixed" for the handlers.
            rgCsvSeparator.Properties.Items[0].Description = ls.GetString(FormName + "_RadioButton_Tab");
            rgCsvSeparator.Properties.Items[1].Description = ls.GetString(FormName + "_RadioButton_Separator");
            rgCsvSeparator.Properties.Items[2].Description = ls.GetString(FormName + "_RadioButton_FieldLength");
            ceSaveFileNameInCustomField1.Text = ls.GetString(FormName + "_ceSaveFileNameInCustomField1");
            ceSaveFileNameInCustomField2.Text = ls.GetString(FormName + "_ceSaveFileNameInCustomField2");

            // The combos are filled here, at the end of localisation, so InitGrid can select
            // values in them right after.
            LoadComboBoxDecimalSeparator();
            LoadComboBoxEncoding();
            // This replaces the designer's placeholder tooltip items with the localised title,
            // content and footer.
            this.LoadErpDocumentNumberInOutFormatTip();
            this.SetColumnCaptions();
            this.SetHiddenColumns();
        }

        private void SetColumnCaptions()
        {
        }

        private void SetHiddenColumns()
        {
        }
        #endregion

        #endregion

        #region Main methods
        #region GET
        /// <summary>
        /// Loads a setting by id and shows it. Because the method is async void, any exception is
        /// caught here; otherwise it would be lost or crash the UI thread. The cursor is reset on
        /// every path. A null body leaves the form unchanged.
        /// </summary>
        private async void getPickingImportSetting(int pickingImportSettingId)
        {
            try
            {
                this.Cursor = Cursors.AppStarting;
                // The setting id is placed in the path. For example, id 12 requests
                // picking_import_setting/12 under the service base path.
                HttpResponseMessage response = await apiServiceManager.Client.GetAsync(String.Format("picking_import_setting/{0}", pickingImportSettingId));
                if (response.IsSuccessStatusCode)
                {
                    // The body is read after the awaited GET has completed and is then
                    // deserialised straight into a PickingImportSetting.
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    PickingImportSetting importSetting = JsonConvert.DeserializeObject<PickingImportSetting>(responseData);
                    this.Cursor = Cursors.Default;

                    if (importSetting != null)
                        InitGrid(importSetting);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    // On a non-success status, the response is turned into an error detail, and
                    // only its error code is shown to the user.
                    CustomHTTPErrorDetail customHttpResponseException = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(customHttpResponseException.eCode);
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getPickingImportSetting"));
            }
        }
        #endregion

        /// <summary>
        /// The name, supplier, department and warehouse text boxes are filled at once from the
        /// search result, while the full setting loads in the background. InitGrid does not touch
        /// these boxes, so they keep the values set here.
        /// </summary>
        private void beName_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog is seeded with the current name text and the form's document type.
            SearchPickingImportSetting settingsSearch = new SearchPickingImportSetting(_settings, _listDocType, beName.Text);
            if (settingsSearch.ShowDialog() == DialogResult.OK)
            {
                // This call starts an async void load and does not wait. The four boxes below are
                // filled from the search row before the full setting arrives.
                getPickingImportSetting(settingsSearch._selectedSetting.Id);
                this.beDocumentErpSetting.Text = settingsSearch._selectedSetting.DocumentName;
                this.beCustomer.Text = settingsSearch._selectedSetting.SupplierName;
                this.beDepartment.Text = settingsSearch._selectedSetting.DepartmentName;
                this.beWarehouse.Text = settingsSearch._selectedSetting.WarehouseName;
            }

        }

        /// <summary>
        /// Clears the red error colour that checkTeErpDocumentNumberInFormat sets, then reloads the
        /// preview with the trimmed format.
        /// </summary>
        private void teErpDocumentNumberInFormat_EditValueChanged(object sender, EventArgs e)
        {
            if (teErpDocumentNumberInFormat.BackColor == Color.Red)
                teErpDocumentNumberInFormat.BackColor = Color.Transparent;

            // The trimmed value is what saveImportPreferences sends. The check at save time,
            // however, reads the untrimmed box text.
            this._importSettings.erpDocumentNumberInFormat = teErpDocumentNumberInFormat.Text.Trim();
            this.reloadFile();
        }

        /// <summary>
        /// Mirrors the In-format handler for the Out box. It clears the red colour set by
        /// checkTeErpDocumentNumberOutFormat, stores the trimmed text and reloads the preview.
        /// </summary>
        private void teErpDocumentNumberOutFormat_EditValueChanged(object sender, EventArgs e)
        {
            if (teErpDocumentNumberOutFormat.BackColor == Color.Red)
                teErpDocumentNumberOutFormat.BackColor = Color.Transparent;

            this._importSettings.erpDocumentNumberOutFormat = teErpDocumentNumberOutFormat.Text.Trim();
            this.reloadFile();
        }

        /// <summary>
        /// FilterIndex is 1-based. 1 is Excel, 4 is XML and 5 is All files, following the order of
        /// the Filter string.
        /// </summary>
        private void btnLoadExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel Files (*.xlsx, *.xls, *.xlsm)|*.xlsx;*.xls;*.xlsm|Text Files (*.txt)|*.txt|CSV Files (*.csv)|*.csv|XML Files (*.xml)|*.xml|All files (*.*)|*.*";

            // The starting filter follows the current setting's file type. A setting of any other
            // type, or none, opens on All files.
            if (this._importSettings != null && this._importSettings.importFileType == PickingImportSetting.IMPORT_FILE_TYPES.EXCEL)
                openFileDialog.FilterIndex = 1;
            else if (this._importSettings != null && this._importSettings.importFileType == PickingImportSetting.IMPORT_FILE_TYPES.XML)
                openFileDialog.FilterIndex = 4;
            else
                openFileDialog.FilterIndex = 5;

            openFileDialog.RestoreDirectory = false;
            // With CheckFileExists, the dialog returns OK only for a file that exists, so the
            // reads that follow get a real path.
            openFileDialog.CheckFileExists = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (!String.IsNullOrEmpty(openFileDialog.FileName))
                {
                    // Stored before the type check because FillXmlTables, reloadFile and
                    // loadDataFromFile all read the path from this field and not from a parameter.
                    this._currFilePath = openFileDialog.FileName;

                    // For XML, FillXmlTables makes the table combo visible and selects a table.
                    // That selection raises cbXmlTables_SelectedIndexChanged, which does the load,
                    // so reloadFile is not called directly on this path. If the file has no
                    // tables, nothing is loaded.
                    if (FileReadData.GetImportFileType(this._currFilePath) == PickingImportSetting.IMPORT_FILE_TYPES.XML)
                    {
                        this.FillXmlTables();
                    }
                    else
                    {
                        // The preview is loaded before the combo is hidden. loadDataFromFile sends
                        // a table name only while the combo is visible.
                        this.reloadFile();
                        // Hiding the combo also hides its label through
                        // cbXmlTables_VisibleChanged. It stops later selection changes from
                        // reloading the preview.
                        cbXmlTables.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the id and name; every other value stays. The current setup can then be
        /// saved again under a new name as a separate entry, with id 0 before the save.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            if (this._importSettings != null)
            {
                // An id of 0 means the next merge is sent without an existing id.
                // mergePickingImportSetting then writes the id the server returns back into this
                // object.
                this._importSettings.id = 0;
                this._importSettings.name = "";
            }
            else
                this._importSettings = new PickingImportSetting();

            // Only the name box is reset. The other editors still show the old setting's values,
            // which are also still in _importSettings.
            beName.Text = this._importSettings.name;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The designer creates this button hidden and disabled.
            DevExpress.XtraEditors.XtraMessageBox.Show("Not available");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // All validation, collecting control values and sending happen in
            // saveImportPreferences; this handler adds nothing.
            this.saveImportPreferences();
        }

        /// <summary>
        /// Copies every preview column width onto the binding column at the same index, so each
        /// binding cell stays above its data column. This depends on both grids having the same
        /// column count.
        /// </summary>
        private void gvImportPreview_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            foreach (GridColumn column in gvImportPreview.Columns)
            {
                // The index comes from the preview column. If the preview had more columns than
                // the bind grid, the indexer here would fail, so both grids must be rebuilt
                // together in showImportedData.
                gvImportBindColumn.Columns[column.AbsoluteIndex].Width = column.Width;
            }
        }

        /// <summary>
        /// This is the reverse sync: bind-grid widths are copied onto preview columns at the same
        /// AbsoluteIndex.
        /// </summary>
        private void gvImportBindColumn_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            foreach (GridColumn column in gvImportBindColumn.Columns)
            {
                gvImportPreview.Columns[column.AbsoluteIndex].Width = column.Width;
            }
        }

        /// <summary>
        /// This handler only checks the sender type and changes no state.
        /// </summary>
        private void gvImportBindColumn_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            GridView gridView = sender as GridView;

            if (gridView == null)
                return;
        }

        /// <summary>
        /// Keeps the drop-downs consistent after a bind cell changes. The previous key is freed for
        /// all columns, then the new key is taken from all other columns. The order matters: adding
        /// after removing would put the new key straight back into the other columns when the old
        /// and new keys are the same.
        /// </summary>
        private void gvImportBindColumn_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView gridView = sender as GridView;

            if (gridView == null)
                return;

            if (gridView.ActiveEditor != null)
            {
                object oldValue = gridView.ActiveEditor.OldEditValue;
                object newValue = gridView.ActiveEditor.EditValue;

                // OldEditValue is only available while the editor is still active. Without an
                // active editor, only the new value can be removed.
                addLookUpColumn(Convert.ToString(oldValue), e.Column.AbsoluteIndex);
                removeLookUpColumn(Convert.ToString(e.Value), e.Column.AbsoluteIndex);
            }
            else
            {
                // This is the path taken when a value is set from code while no cell is being
                // edited, as setImportBindColumns does when it restores bindings.
                removeLookUpColumn(Convert.ToString(e.Value), e.Column.AbsoluteIndex);
            }

            // Kept in the setting, as the other options are, so a rebuild of the grid restores them.
            this._importSettings.bindColumnList = this.loadValuesToELFV();
        }

        /// <summary>
        /// Unchecking, or checking with an empty box, resets the start row to 1, the value that
        /// means no rows are skipped. That is the same rule InitGrid uses when it ticks the box
        /// only when startWithRow is greater than 1.
        /// </summary>
        private void ceStartWithRow_CheckedChanged(object sender, EventArgs e)
        {
            if (!ceStartWithRow.Checked || String.IsNullOrEmpty(teStartWithRow.Text))
            {
                teStartWithRow.Text = "1";
            }

            // The checked path keeps the typed number, for example "5" gives startWithRow 5. The
            // row mask limits the text to digits, so the conversion gets a digit string here.
            this._importSettings.startWithRow = Convert.ToInt32(teStartWithRow.Text);
            // This reload also runs when the checkbox is changed by InitGrid during a load.
            this.reloadFile();
        }

        /// <summary>
        /// Typing in the row box turns on the checkbox. That raises ceStartWithRow_CheckedChanged,
        /// which also reloads the preview.
        /// </summary>
        private void teStartWithRow_Enter(object sender, EventArgs e)
        {
            ceStartWithRow.Checked = true;
        }

        /// <summary>
        /// Keeps startWithRow in step with the text box and reloads the preview. The mask \d{0,6}
        /// allows only up to six digits, so Convert.ToInt32 gets at most 999999 and cannot
        /// overflow. An empty box is turned back into 1.
        /// </summary>
        private void teStartWithRow_TextChanged(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(teStartWithRow.Text))
            {
                // Each keystroke stores the number and reloads the preview. For example, typing
                // "12" reloads first with 1 and then with 12.
                this._importSettings.startWithRow = Convert.ToInt32(teStartWithRow.Text);
            }
            else
            {
                // The handler is detached while "1" is written back. Otherwise writing the value
                // would raise TextChanged again and call this handler inside itself.
                this.teStartWithRow.TextChanged -= teStartWithRow_TextChanged;
                teStartWithRow.EditValue = "1";
                this.teStartWithRow.TextChanged += teStartWithRow_TextChanged;
                this._importSettings.startWithRow = 1;
            }
            this.reloadFile();
        }

        /// <summary>
        /// Applies the chosen split mode to the settings: "tab", "char" or "fixed". Delimiter and
        /// fixedFieldMask are set so that only one of them is ever non-empty. If "char" or "fixed"
        /// is chosen while its text box is empty, the box gets focus and the settings keep their
        /// previous mode until text is typed.
        /// </summary>
        private void rgCsvSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mode is read as a string because the radio items were created with string values
            // "tab", "char" and "fixed".
            if ((String)rgCsvSeparator.EditValue == "char" && teCsvSeparator.Text.Trim() == "")
            {
                teCsvSeparator.Focus();
                return;
            }
            else if ((String)rgCsvSeparator.EditValue == "fixed" && String.IsNullOrEmpty(teFixedFieldMask.Text.Trim()))
            {
                teFixedFieldMask.Focus();
                return;
            }

            if ((String)rgCsvSeparator.EditValue == "tab")
            {
                // A tab is stored as the real tab character. InitGrid turns that same character
                // back into the "tab" item when a setting is loaded.
                this._importSettings.delimiter = "\t";
                this._importSettings.fixedFieldMask = "";
            }
            else if ((String)rgCsvSeparator.EditValue == "char")
            {
                // For example, a box holding " ; " stores ";" here.
                this._importSettings.delimiter = teCsvSeparator.Text.Trim();
                this._importSettings.fixedFieldMask = "";
            }
            else if ((String)rgCsvSeparator.EditValue == "fixed")
            {
                this._importSettings.delimiter = "";
                this._importSettings.fixedFieldMask = teFixedFieldMask.Text.Trim();
            }

            // The preview is reloaded once, after both delimiter and fixedFieldMask have been set.
            this.reloadFile();
        }

        /// <summary>
        /// Entering the separator box selects "char". That raises
        /// rgCsvSeparator_SelectedIndexChanged, so the mode and the delimiter change together.
        /// </summary>
        private void teCsvSeparator_Enter(object sender, EventArgs e)
        {
            // If the box is empty when entered, the radio handler moves focus back to this box and
            // returns. The user then types, and teCsvSeparator_EditValueChanged stores the
            // delimiter.
            rgCsvSeparator.EditValue = "char";
        }

        /// <summary>
        /// Stores the text untrimmed, while the radio handler stores it trimmed. A delimiter that
        /// is only whitespace can therefore be kept from this path.
        /// </summary>
        private void teCsvSeparator_EditValueChanged(object sender, EventArgs e)
        {
            // This runs even when another mode is selected, for example when InitGrid fills the
            // box. The radio handler decides which of delimiter and mask finally stays set.
            this._importSettings.delimiter = teCsvSeparator.Text;
            this.reloadFile();
        }

        /// <summary>
        /// Entering the mask box selects "fixed" through the radio handler, the same way the
        /// separator box does.
        /// </summary>
        private void teFixedFieldMask_Enter(object sender, EventArgs e)
        {
            // If the mask box is empty, the radio handler returns early. The mask is then stored
            // by teFixedFieldMask_TextChanged as the user types.
            rgCsvSeparator.EditValue = "fixed";
        }

        /// <summary>
        /// The mask editor accepts only comma-separated numbers, for example "10,10" for two fields
        /// of 10 characters each.
        /// </summary>
        private void teFixedFieldMask_TextChanged(object sender, EventArgs e)
        {
            // The mask is stored on every change. The delimiter is cleared only while "fixed" is
            // selected and the mask has text, so typing here in another mode leaves the delimiter
            // in place.
            this._importSettings.fixedFieldMask = teFixedFieldMask.Text;
            if ((String)rgCsvSeparator.EditValue == "fixed" && !String.IsNullOrEmpty(teFixedFieldMask.Text.Trim()))
                this._importSettings.delimiter = "";
            this.reloadFile();
        }

        private void teIgnoreText_EditValueChanged(object sender, EventArgs e)
        {
            // The text is stored untrimmed and passed as it is to FileReadData on the reload.
            this._importSettings.ignoreText = teIgnoreText.Text;
            this.reloadFile();
        }

        /// <summary>
        /// An empty date format falls back to "yyMMdd", which is also the designer default. The
        /// preview is not reloaded here.
        /// </summary>
        private void teDateFormat_EditValueChanged(object sender, EventArgs e)
        {
            // Nothing in this form reads dateFormat apart from saving, so no reload is needed
            // after a change.
            String dateFormat = teDateFormat.Text;

            if (String.IsNullOrEmpty(dateFormat))
                this._importSettings.dateFormat = "yyMMdd";
            else
                this._importSettings.dateFormat = dateFormat;
        }

        /// <summary>
        /// Does nothing until a file has been chosen. The file type is worked out again from the
        /// path on every reload, so the type always follows the current file and not a loaded
        /// setting.
        /// </summary>
        private void reloadFile()
        {
            if (String.IsNullOrEmpty(this._currFilePath))
                return;

            // For example, a setting loaded as Excel but used with a chosen .xml file is read as
            // XML. Saving then stores XML as the type.
            _importSettings.importFileType = FileReadData.GetImportFileType(this._currFilePath);
            _importSettings.encoding = this.cbEncoding.SelectedItem != null ? (PickingImportSetting.IMPORT_FILE_ENCODING)this.cbEncoding.SelectedItem : PickingImportSetting.IMPORT_FILE_ENCODING.Windows1250;
            
            // The path is passed again although loadDataFromFile could read the field. That method
            // returns on an empty path too.
            this.loadDataFromFile(this._currFilePath);
        }

        /// <summary>
        /// The XML table name is passed only while the table combo is visible. For every other file
        /// type it is null.
        /// </summary>
        private void loadDataFromFile(String filePath)
        {
            // The table name is read before the path check. It relies on cbXmlTables being hidden
            // for every file that is not XML, which btnLoadExcel_Click ensures.
            String xmlTable = cbXmlTables.Visible && cbXmlTables.SelectedItem != null ? cbXmlTables.SelectedItem.ToString() : null;

            if(String.IsNullOrEmpty(filePath))
                return;

            // Every read option comes from _importSettings, so handlers must store a value there
            // before calling reloadFile for it to reach the preview.
            DataTable data = new FileReadData().GetDataTable(filePath, this._importSettings.importFileType, this._importSettings.startWithRow, this._importSettings.fixedFieldMask, this._importSettings.ignoreText, true, this._importSettings.delimiter, xmlTable, this._importSettings.encoding);
            this.showImportedData(data);
        }

        #region SET
        /// <summary>
        /// Detaches the data source and clears the columns before binding, so PopulateColumns
        /// builds columns only from the new table. It then rebuilds the binding grid to match the
        /// new column count.
        /// </summary>
        public void showImportedData(DataTable data)
        {
            gcImportPreview.DataSource = null;
            // Without clearing, PopulateColumns could keep columns from the previous file that are
            // not in the new table.
            gvImportPreview.Columns.Clear();

            gcImportPreview.DataSource = data;
            gvImportPreview.PopulateColumns();

            // The ribbon count is refreshed each time new data is shown, including after every
            // reload triggered by an option change.
            MainRibbonFunctions.SetRowCount(this._mainRibbonControl, ls, gvImportPreview); 
            // This must run after PopulateColumns, because setImportBindColumns reads the
            // preview's column count to size the binding grid.
            setImportBindColumns();
        }
        #endregion

        #region POST
        /// <summary>
        /// Sends the setting together with the worker id. On success, the id returned by the server
        /// is written back into the same object, so the next save sends that id instead of 0.
        /// </summary>
        private async void mergePickingImportSetting(PickingImportSetting importSettings)
        {
            try
            {
                RequestPickingImportSetting merge = new RequestPickingImportSetting();
                // The setting is sent inside a request object together with the logged-in user's
                // id.
                merge.workerId = _settings.UserIdx;
                merge.pickingImportSetting = importSettings;

                this.Cursor = Cursors.AppStarting;
                // The POST goes to the merge endpoint. The same call both creates a setting with
                // id 0 and updates one with an existing id.
                HttpResponseMessage response = await apiServiceManager.Client.PostAsJsonAsync("picking_import_setting/merge", merge);
                if (response.IsSuccessStatusCode)
                {
                    String responseData = response.Content.ReadAsStringAsync().Result;
                    // The response body is read as a single integer, the setting's id.
                    importSettings.id = JsonConvert.DeserializeObject<int>(responseData);
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Saved"));
                }
                else
                {
                    CustomHTTPErrorDetail customHttpResponseException = new ExceptionDeserializer(ls).getErrorDetail(response);
                    DevExpress.XtraEditors.XtraMessageBox.Show(customHttpResponseException.eCode);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "mergePickingImportSetting"));
            }
            finally
            {
                // The cursor is reset in finally, so it also returns to normal after a failed or
                // thrown request.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Turns the binding row into a list of index/key pairs. Cells that are empty or "NULL" are
        /// left out. For example, a row of PRODUCT_CODE, "", DETAIL_AMOUNT gives (0, PRODUCT_CODE)
        /// and (2, DETAIL_AMOUNT). Indexes are 0-based grid positions, the same ones
        /// setImportBindColumns uses when restoring.
        /// </summary>
        private List<PickingImportSetting.ColumnBindPair> loadValuesToELFV()
        {
            // The grid has only one row, so the focused row is that row.
            var dataRow = gvImportBindColumn.GetDataRow(gvImportBindColumn.FocusedRowHandle);
            List<PickingImportSetting.ColumnBindPair> columnBindPair = new List<PickingImportSetting.ColumnBindPair>();

            for (int i = 0; i < gvImportBindColumn.Columns.Count; i++)
            {
                PickingImportSetting.ColumnBindPair bindColumn = new PickingImportSetting.ColumnBindPair();
                // A cell that was never set holds DBNull, whose ToString gives an empty string, so
                // unbound columns are skipped.
                var columnKey = dataRow[i].ToString();

                if (!String.IsNullOrEmpty(columnKey) && !columnKey.Equals("NULL"))
                {
                    bindColumn.columnIndex = i;
                    // Only the index and key are kept. Display texts are rebuilt from
                    // initColumnLookUp when needed.
                    bindColumn.columnKey = dataRow[i].ToString();

                    columnBindPair.Add(bindColumn);
                }
            }

            return columnBindPair;
        }

        /// <summary>
        /// Builds the one-row binding grid with one column per preview column, named Stolpec1 to
        /// StolpecN. For example, 5 preview columns give Stolpec1 to Stolpec5 in a single empty
        /// row. Both grids must keep the same column count and order, because the width sync and
        /// loadValuesToELFV rely on matching AbsoluteIndex values. Column moving is turned off in
        /// both views for the same reason.
        /// </summary>
        private void setImportBindColumns()
        {
            // A table with no columns gives a count of 0. The old binding grid then stays, and the
            // restore loop below sets nothing, because no index is below 0.
            int count = gvImportPreview.Columns.Count;

            if (count > 0)
            {
                DataTable dataTable = new DataTable();
                DataColumn column;
                DataRow dataRow;

                // Names start at 1, while bindings use the 0-based AbsoluteIndex. Stolpec1 is
                // therefore column index 0.
                for (int i = 1; i <= count; i++)
                {
                    column = new DataColumn("Stolpec" + i.ToString());
                    dataTable.Columns.Add(column);
                }

                dataRow = dataTable.NewRow();
                // Adding the row gives the grid its only row, handle 0, which the restore loop and
                // loadValuesToELFV both use.
                dataTable.Rows.Add(dataRow);

                gcImportBindColumn.DataSource = null;
                // Clears the lookup editors left from the previous file before new ones are added
                // for the new column set.
                gcImportBindColumn.RepositoryItems.Clear();

                gcImportBindColumn.DataSource = dataTable;
                // PopulateColumns creates one grid column per DataTable column, in the same order
                // as the preview's columns.
                gvImportBindColumn.PopulateColumns();


                foreach (GridColumn column1 in gvImportBindColumn.Columns)
                {
                    var repItemLookUp = new RepositoryItemLookUpEdit();

                    // Each column gets its own new dictionary instead of a shared one, so a key
                    // can be removed from one column's list without affecting another.
                    repItemLookUp.DataSource = initColumnLookUp();
                    repItemLookUp.PopulateColumns();
                    repItemLookUp.Columns["Value"].Caption = "";

                    // The cell stores the key, such as PRODUCT_CODE, while the list shows its
                    // text. loadValuesToELFV therefore reads keys from the row.
                    repItemLookUp.DisplayMember = "Value";
                    repItemLookUp.ValueMember = "Key";

                    repItemLookUp.Columns["Key"].Visible = false;
                    // An unbound cell shows as blank, the same as the "NULL" entry's empty text.
                    repItemLookUp.NullText = "";
                    repItemLookUp.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;

                    gcImportBindColumn.RepositoryItems.Add(repItemLookUp);

                    // Every column gets its own editor, so addLookUpColumn and removeLookUpColumn
                    // can change one column's list at a time.
                    gvImportBindColumn.Columns[column1.FieldName].ColumnEdit = repItemLookUp;
                }
            }

            // Restores the setting's bindings (those loaded, or the user's as each bind cell
            // change keeps them) onto the new grid. A binding whose index is past the current
            // file's column count is skipped. For example, a saved index 7 with a 5-column file is
            // dropped rather than throwing.
            if (this._importSettings.bindColumnList != null)
            {
                // Every rebuild starts with full lists. The removals replayed through
                // CellValueChanged for each restored key are what make each key unique again.
                foreach (PickingImportSetting.ColumnBindPair column in _importSettings.bindColumnList)
                {
                    if (column.columnKey != "NULL" && column.columnIndex < gvImportPreview.Columns.Count)
                    {
                        // Row handle 0 is the single row created above. SetRowCellValue raises
                        // CellValueChanged, which removes this key from the other columns' lists.
                        gvImportBindColumn.SetRowCellValue(0, gvImportBindColumn.Columns[column.columnIndex], column.columnKey);
                    }
                }
            }
        }

        /// <summary>
        /// "NULL" maps to empty display text and acts as the "no binding" choice. Every call
        /// returns a new dictionary, so callers can change their copy freely.
        /// </summary>
        private Dictionary<String, String> initColumnLookUp()
        {
            // The keys are what is saved in bindColumnList and checked at save. The values are the
            // texts the drop-down shows.
            Dictionary<String, String> lookUpData = new Dictionary<string, string>();

            // "NULL" comes first and has an empty text, so choosing it looks like clearing the
            // cell.
            lookUpData.Add("NULL", "");
            lookUpData.Add("PRODUCT_CODE", "Šifra izdelka");
            lookUpData.Add("DETAIL_AMOUNT", "Količina LOT/Serijske");
            lookUpData.Add("DETAIL_SERIAL", "LOT/Serijska");
            lookUpData.Add("DETAIL_SERIAL_DUE_DATE", "Datum uporabnosti");
            lookUpData.Add("ERP_DOCUMENT_NUMBER", "Številka ERP dokumenta");
            lookUpData.Add("ERP_POSITION_NUMBER", "Številka ERP pozicije");

            return lookUpData;
        }

        /// <summary>
        /// This is the standard form disposal. It disposes the designer's component container and
        /// then the base form.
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
        /// Builds the designer layout and wires every event handler in this form. It also sets
        /// starting values the code relies on: start row "1" with mask \d{0,6}, separator ";", mode
        /// "tab", date format "yyMMdd", and the XML table combo and label hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPickingPreview));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.btnLoadExcel = new DevExpress.XtraEditors.SimpleButton();
            this.gcImportBindColumn = new DevExpress.XtraGrid.GridControl();
            this.gvImportBindColumn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcImportPreview = new DevExpress.XtraGrid.GridControl();
            this.gvImportPreview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.beDepartment = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.beWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.beCustomer = new DevExpress.XtraEditors.ButtonEdit();
            this.lblImportSettingTxt = new DevExpress.XtraEditors.LabelControl();
            this.beName = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddNew = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.beDocumentErpSetting = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDocumentErpSetting = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblXmlTables = new DevExpress.XtraEditors.LabelControl();
            this.cbXmlTables = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teStartWithRow = new DevExpress.XtraEditors.TextEdit();
            this.ceStartWithRow = new DevExpress.XtraEditors.CheckEdit();
            this.teFixedFieldMask = new DevExpress.XtraEditors.TextEdit();
            this.teCsvSeparator = new DevExpress.XtraEditors.TextEdit();
            this.rgCsvSeparator = new DevExpress.XtraEditors.RadioGroup();
            this.teDateFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblDateFormat = new DevExpress.XtraEditors.LabelControl();
            this.lblIgnoreText = new DevExpress.XtraEditors.LabelControl();
            this.teIgnoreText = new DevExpress.XtraEditors.TextEdit();
            this.lblDecimalDelimiter = new DevExpress.XtraEditors.LabelControl();
            this.cbDecimalDelimiter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblEncoding = new DevExpress.XtraEditors.LabelControl();
            this.lblErpDocumentNumberInFormat = new DevExpress.XtraEditors.LabelControl();
            this.teErpDocumentNumberInFormat = new DevExpress.XtraEditors.TextEdit();
            this.teErpDocumentNumberOutFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblErpDocumentNumberOutFormat = new DevExpress.XtraEditors.LabelControl();
            this.ceSaveFileNameInCustomField1 = new DevExpress.XtraEditors.CheckEdit();
            this.ceSaveFileNameInCustomField2 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcImportBindColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImportBindColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcImportPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImportPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beDocumentErpSetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbXmlTables.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStartWithRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartWithRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedFieldMask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCsvSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCsvSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDateFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIgnoreText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecimalDelimiter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpDocumentNumberInFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpDocumentNumberOutFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaveFileNameInCustomField1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaveFileNameInCustomField2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadExcel
            // 
            this.btnLoadExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadExcel.ImageOptions.Image")));
            this.btnLoadExcel.Location = new System.Drawing.Point(12, 114);
            this.btnLoadExcel.Name = "btnLoadExcel";
            this.btnLoadExcel.Size = new System.Drawing.Size(148, 45);
            this.btnLoadExcel.TabIndex = 7;
            this.btnLoadExcel.Text = "Izberi datoteko";
            this.btnLoadExcel.Click += new System.EventHandler(this.btnLoadExcel_Click);
            // 
            // gcImportBindColumn
            // 
            this.gcImportBindColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcImportBindColumn.Location = new System.Drawing.Point(12, 227);
            this.gcImportBindColumn.MainView = this.gvImportBindColumn;
            this.gcImportBindColumn.MinimumSize = new System.Drawing.Size(0, 45);
            this.gcImportBindColumn.Name = "gcImportBindColumn";
            this.gcImportBindColumn.Size = new System.Drawing.Size(1516, 45);
            this.gcImportBindColumn.TabIndex = 13;
            this.gcImportBindColumn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvImportBindColumn});
            // 
            // gvImportBindColumn
            // 
            this.gvImportBindColumn.GridControl = this.gcImportBindColumn;
            this.gvImportBindColumn.Name = "gvImportBindColumn";
            this.gvImportBindColumn.OptionsCustomization.AllowColumnMoving = false;
            this.gvImportBindColumn.OptionsView.ShowGroupPanel = false;
            this.gvImportBindColumn.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvImportBindColumn.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.gvImportBindColumn_ColumnWidthChanged);
            this.gvImportBindColumn.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvImportBindColumn_CellValueChanged);
            this.gvImportBindColumn.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvImportBindColumn_CellValueChanging);
            // 
            // gcImportPreview
            // 
            this.gcImportPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcImportPreview.Location = new System.Drawing.Point(12, 278);
            this.gcImportPreview.MainView = this.gvImportPreview;
            this.gcImportPreview.Name = "gcImportPreview";
            this.gcImportPreview.Size = new System.Drawing.Size(1516, 410);
            this.gcImportPreview.TabIndex = 14;
            this.gcImportPreview.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvImportPreview});
            // 
            // gvImportPreview
            // 
            this.gvImportPreview.GridControl = this.gcImportPreview;
            this.gvImportPreview.Name = "gvImportPreview";
            this.gvImportPreview.OptionsBehavior.Editable = false;
            this.gvImportPreview.OptionsBehavior.ReadOnly = true;
            this.gvImportPreview.OptionsCustomization.AllowColumnMoving = false;
            this.gvImportPreview.OptionsView.ShowGroupPanel = false;
            this.gvImportPreview.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvImportPreview.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.gvImportPreview_ColumnWidthChanged);
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // beDepartment
            // 
            this.beDepartment.Dock = System.Windows.Forms.DockStyle.Left;
            this.beDepartment.Location = new System.Drawing.Point(1222, 25);
            this.beDepartment.Name = "beDepartment";
            this.beDepartment.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.beDepartment.Properties.Appearance.Options.UseFont = true;
            this.beDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.beDepartment.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beDepartment.Size = new System.Drawing.Size(225, 22);
            this.beDepartment.TabIndex = 33;
            this.beDepartment.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDepartment_ButtonPressed);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl3.Location = new System.Drawing.Point(1087, 25);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.labelControl3.Size = new System.Drawing.Size(135, 22);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "Oddelek:";
            // 
            // beWarehouse
            // 
            this.beWarehouse.Dock = System.Windows.Forms.DockStyle.Left;
            this.beWarehouse.Location = new System.Drawing.Point(862, 25);
            this.beWarehouse.Name = "beWarehouse";
            this.beWarehouse.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.beWarehouse.Properties.Appearance.Options.UseFont = true;
            this.beWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.beWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beWarehouse.Size = new System.Drawing.Size(225, 22);
            this.beWarehouse.TabIndex = 31;
            this.beWarehouse.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beWarehouse_ButtonPressed);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl2.Location = new System.Drawing.Point(727, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.labelControl2.Size = new System.Drawing.Size(135, 22);
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "Skladišče:";
            // 
            // beCustomer
            // 
            this.beCustomer.Dock = System.Windows.Forms.DockStyle.Left;
            this.beCustomer.Location = new System.Drawing.Point(502, 25);
            this.beCustomer.Name = "beCustomer";
            this.beCustomer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.beCustomer.Properties.Appearance.Options.UseFont = true;
            this.beCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.beCustomer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beCustomer.Size = new System.Drawing.Size(225, 22);
            this.beCustomer.TabIndex = 29;
            this.beCustomer.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beCustomer_ButtonPressed);
            // 
            // lblImportSettingTxt
            // 
            this.lblImportSettingTxt.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblImportSettingTxt.Appearance.Options.UseFont = true;
            this.lblImportSettingTxt.Appearance.Options.UseTextOptions = true;
            this.lblImportSettingTxt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblImportSettingTxt.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblImportSettingTxt.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImportSettingTxt.Location = new System.Drawing.Point(367, 25);
            this.lblImportSettingTxt.Name = "lblImportSettingTxt";
            this.lblImportSettingTxt.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblImportSettingTxt.Size = new System.Drawing.Size(135, 22);
            this.lblImportSettingTxt.TabIndex = 28;
            this.lblImportSettingTxt.Text = "Dobavitelj:";
            // 
            // beName
            // 
            this.beName.Dock = System.Windows.Forms.DockStyle.Left;
            this.beName.Location = new System.Drawing.Point(142, 25);
            this.beName.Name = "beName";
            this.beName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.beName.Properties.Appearance.Options.UseFont = true;
            this.beName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.beName.Size = new System.Drawing.Size(360, 22);
            this.beName.TabIndex = 24;
            this.beName.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beName_ButtonPressed);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(7, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.labelControl1.Size = new System.Drawing.Size(135, 22);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "Ime uvoza:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnSave);
            this.groupControl1.Controls.Add(this.btnDelete);
            this.groupControl1.Controls.Add(this.btnAddNew);
            this.groupControl1.Controls.Add(this.beName);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl1.Size = new System.Drawing.Size(1540, 54);
            this.groupControl1.TabIndex = 34;
            this.groupControl1.Text = "Osnovni podatki o uvozu";
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(568, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(24, 22);
            this.btnSave.TabIndex = 27;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.Location = new System.Drawing.Point(538, 25);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(24, 22);
            this.btnDelete.TabIndex = 26;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNew.ImageOptions.Image")));
            this.btnAddNew.Location = new System.Drawing.Point(508, 25);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(24, 22);
            this.btnAddNew.TabIndex = 25;
            this.btnAddNew.Text = "Nov";
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.beDepartment);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.beWarehouse);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.beCustomer);
            this.groupControl2.Controls.Add(this.lblImportSettingTxt);
            this.groupControl2.Controls.Add(this.beDocumentErpSetting);
            this.groupControl2.Controls.Add(this.lblDocumentErpSetting);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl2.Location = new System.Drawing.Point(0, 54);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Padding = new System.Windows.Forms.Padding(5);
            this.groupControl2.Size = new System.Drawing.Size(1540, 54);
            this.groupControl2.TabIndex = 35;
            this.groupControl2.Text = "Podatki o dobavitelju";
            // 
            // beDocumentErpSetting
            // 
            this.beDocumentErpSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.beDocumentErpSetting.Location = new System.Drawing.Point(142, 25);
            this.beDocumentErpSetting.Name = "beDocumentErpSetting";
            this.beDocumentErpSetting.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.beDocumentErpSetting.Properties.Appearance.Options.UseFont = true;
            this.beDocumentErpSetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.beDocumentErpSetting.Size = new System.Drawing.Size(225, 22);
            this.beDocumentErpSetting.TabIndex = 35;
            this.beDocumentErpSetting.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beDocumentErpSetting_ButtonPressed);
            // 
            // lblDocumentErpSetting
            // 
            this.lblDocumentErpSetting.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDocumentErpSetting.Appearance.Options.UseFont = true;
            this.lblDocumentErpSetting.Appearance.Options.UseTextOptions = true;
            this.lblDocumentErpSetting.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDocumentErpSetting.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDocumentErpSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDocumentErpSetting.Location = new System.Drawing.Point(7, 25);
            this.lblDocumentErpSetting.Name = "lblDocumentErpSetting";
            this.lblDocumentErpSetting.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblDocumentErpSetting.Size = new System.Drawing.Size(135, 22);
            this.lblDocumentErpSetting.TabIndex = 34;
            this.lblDocumentErpSetting.Text = "Dokument:";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.BackColor2 = System.Drawing.Color.White;
            this.panelControl1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.Controls.Add(this.lblXmlTables);
            this.panelControl1.Controls.Add(this.cbXmlTables);
            this.panelControl1.Controls.Add(this.teStartWithRow);
            this.panelControl1.Controls.Add(this.ceStartWithRow);
            this.panelControl1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Transparent;
            this.panelControl1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Location = new System.Drawing.Point(166, 114);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(187, 107);
            this.panelControl1.TabIndex = 36;
            // 
            // lblXmlTables
            // 
            this.lblXmlTables.Location = new System.Drawing.Point(6, 57);
            this.lblXmlTables.Name = "lblXmlTables";
            this.lblXmlTables.Size = new System.Drawing.Size(61, 13);
            this.lblXmlTables.TabIndex = 51;
            this.lblXmlTables.Text = "Tabela XML: ";
            this.lblXmlTables.Visible = false;
            // 
            // cbXmlTables
            // 
            this.cbXmlTables.Location = new System.Drawing.Point(5, 76);
            this.cbXmlTables.Name = "cbXmlTables";
            this.cbXmlTables.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cbXmlTables.Properties.Appearance.Options.UseBackColor = true;
            this.cbXmlTables.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbXmlTables.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbXmlTables.Size = new System.Drawing.Size(176, 22);
            this.cbXmlTables.TabIndex = 48;
            this.cbXmlTables.Visible = false;
            this.cbXmlTables.SelectedIndexChanged += new System.EventHandler(this.cbXmlTables_SelectedIndexChanged);
            this.cbXmlTables.VisibleChanged += new System.EventHandler(this.cbXmlTables_VisibleChanged);
            // 
            // teStartWithRow
            // 
            this.teStartWithRow.EditValue = "1";
            this.teStartWithRow.Location = new System.Drawing.Point(6, 29);
            this.teStartWithRow.Name = "teStartWithRow";
            this.teStartWithRow.Properties.Mask.EditMask = "\\d{0,6}";
            this.teStartWithRow.Properties.Mask.IgnoreMaskBlank = false;
            this.teStartWithRow.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teStartWithRow.Properties.Mask.PlaceHolder = '1';
            this.teStartWithRow.Properties.Mask.ShowPlaceHolders = false;
            this.teStartWithRow.Size = new System.Drawing.Size(175, 22);
            this.teStartWithRow.TabIndex = 19;
            this.teStartWithRow.TextChanged += new System.EventHandler(this.teStartWithRow_TextChanged);
            this.teStartWithRow.Enter += new System.EventHandler(this.teStartWithRow_Enter);
            // 
            // ceStartWithRow
            // 
            this.ceStartWithRow.Location = new System.Drawing.Point(6, 6);
            this.ceStartWithRow.Name = "ceStartWithRow";
            this.ceStartWithRow.Properties.Caption = "Začni z vrstico št.:";
            this.ceStartWithRow.Size = new System.Drawing.Size(176, 17);
            this.ceStartWithRow.TabIndex = 18;
            this.ceStartWithRow.CheckedChanged += new System.EventHandler(this.ceStartWithRow_CheckedChanged);
            // 
            // teFixedFieldMask
            // 
            this.teFixedFieldMask.CausesValidation = false;
            this.teFixedFieldMask.Location = new System.Drawing.Point(490, 188);
            this.teFixedFieldMask.Name = "teFixedFieldMask";
            this.teFixedFieldMask.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.teFixedFieldMask.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.teFixedFieldMask.Properties.Mask.BeepOnError = true;
            this.teFixedFieldMask.Properties.Mask.EditMask = "\\d+([,]\\d+)*$";
            this.teFixedFieldMask.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teFixedFieldMask.Properties.Mask.ShowPlaceHolders = false;
            this.teFixedFieldMask.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.teFixedFieldMask.Size = new System.Drawing.Size(220, 20);
            this.teFixedFieldMask.TabIndex = 41;
            this.teFixedFieldMask.ToolTip = "Polja ločena z vejico. Primer: 10,10";
            this.teFixedFieldMask.TextChanged += new System.EventHandler(this.teFixedFieldMask_TextChanged);
            this.teFixedFieldMask.Enter += new System.EventHandler(this.teFixedFieldMask_Enter);
            // 
            // teCsvSeparator
            // 
            this.teCsvSeparator.EditValue = ";";
            this.teCsvSeparator.Location = new System.Drawing.Point(490, 157);
            this.teCsvSeparator.Name = "teCsvSeparator";
            this.teCsvSeparator.Size = new System.Drawing.Size(220, 20);
            this.teCsvSeparator.TabIndex = 39;
            this.teCsvSeparator.EditValueChanged += new System.EventHandler(this.teCsvSeparator_EditValueChanged);
            this.teCsvSeparator.Enter += new System.EventHandler(this.teCsvSeparator_Enter);
            // 
            // rgCsvSeparator
            // 
            this.rgCsvSeparator.EditValue = "tab";
            this.rgCsvSeparator.Location = new System.Drawing.Point(359, 114);
            this.rgCsvSeparator.Name = "rgCsvSeparator";
            this.rgCsvSeparator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("tab", "Tabulator"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("char", "Ločeno z znakom"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("fixed", "Stalna dolžina polj")});
            this.rgCsvSeparator.Size = new System.Drawing.Size(364, 107);
            this.rgCsvSeparator.TabIndex = 37;
            this.rgCsvSeparator.SelectedIndexChanged += new System.EventHandler(this.rgCsvSeparator_SelectedIndexChanged);
            // 
            // teDateFormat
            // 
            this.teDateFormat.EditValue = "yyMMdd";
            this.teDateFormat.Location = new System.Drawing.Point(729, 178);
            this.teDateFormat.Name = "teDateFormat";
            this.teDateFormat.Size = new System.Drawing.Size(133, 20);
            this.teDateFormat.TabIndex = 42;
            this.teDateFormat.EditValueChanged += new System.EventHandler(this.teDateFormat_EditValueChanged);
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.Location = new System.Drawing.Point(729, 159);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.Size = new System.Drawing.Size(68, 13);
            this.lblDateFormat.TabIndex = 43;
            this.lblDateFormat.Text = "Zapis datuma:";
            // 
            // lblIgnoreText
            // 
            this.lblIgnoreText.Location = new System.Drawing.Point(729, 114);
            this.lblIgnoreText.Name = "lblIgnoreText";
            this.lblIgnoreText.Size = new System.Drawing.Size(72, 13);
            this.lblIgnoreText.TabIndex = 45;
            this.lblIgnoreText.Text = "Ignoriraj tekst:";
            // 
            // teIgnoreText
            // 
            this.teIgnoreText.EditValue = "";
            this.teIgnoreText.Location = new System.Drawing.Point(729, 133);
            this.teIgnoreText.Name = "teIgnoreText";
            this.teIgnoreText.Size = new System.Drawing.Size(133, 20);
            this.teIgnoreText.TabIndex = 44;
            this.teIgnoreText.EditValueChanged += new System.EventHandler(this.teIgnoreText_EditValueChanged);
            // 
            // lblDecimalDelimiter
            // 
            this.lblDecimalDelimiter.Location = new System.Drawing.Point(882, 114);
            this.lblDecimalDelimiter.Name = "lblDecimalDelimiter";
            this.lblDecimalDelimiter.Size = new System.Drawing.Size(78, 13);
            this.lblDecimalDelimiter.TabIndex = 46;
            this.lblDecimalDelimiter.Text = "Decimalno ločilo:";
            // 
            // cbDecimalDelimiter
            // 
            this.cbDecimalDelimiter.Location = new System.Drawing.Point(882, 133);
            this.cbDecimalDelimiter.Name = "cbDecimalDelimiter";
            this.cbDecimalDelimiter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDecimalDelimiter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDecimalDelimiter.Size = new System.Drawing.Size(112, 20);
            this.cbDecimalDelimiter.TabIndex = 47;
            // 
            // cbEncoding
            // 
            this.cbEncoding.Location = new System.Drawing.Point(882, 178);
            this.cbEncoding.Name = "cbEncoding";
            this.cbEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbEncoding.Size = new System.Drawing.Size(112, 20);
            this.cbEncoding.TabIndex = 50;
            this.cbEncoding.SelectedIndexChanged += new System.EventHandler(this.cbEncoding_SelectedIndexChanged);
            // 
            // lblEncoding
            // 
            this.lblEncoding.Location = new System.Drawing.Point(882, 159);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(86, 13);
            this.lblEncoding.TabIndex = 49;
            this.lblEncoding.Text = "Kodiranje znakov:";
            // 
            // lblErpDocumentNumberInFormat
            // 
            this.lblErpDocumentNumberInFormat.Location = new System.Drawing.Point(1016, 114);
            this.lblErpDocumentNumberInFormat.Name = "lblErpDocumentNumberInFormat";
            this.lblErpDocumentNumberInFormat.Size = new System.Drawing.Size(171, 13);
            this.lblErpDocumentNumberInFormat.TabIndex = 51;
            this.lblErpDocumentNumberInFormat.Text = "Format vhodne ERP št. dokumenta:";
            // 
            // teErpDocumentNumberInFormat
            // 
            this.teErpDocumentNumberInFormat.EditValue = "";
            this.teErpDocumentNumberInFormat.Location = new System.Drawing.Point(1016, 133);
            this.teErpDocumentNumberInFormat.Name = "teErpDocumentNumberInFormat";
            this.teErpDocumentNumberInFormat.Size = new System.Drawing.Size(312, 20);
            toolTipTitleItem1.Text = "Primer";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.teErpDocumentNumberInFormat.SuperTip = superToolTip1;
            this.teErpDocumentNumberInFormat.TabIndex = 52;
            this.teErpDocumentNumberInFormat.EditValueChanged += new System.EventHandler(this.teErpDocumentNumberInFormat_EditValueChanged);
            // 
            // teErpDocumentNumberOutFormat
            // 
            this.teErpDocumentNumberOutFormat.EditValue = "";
            this.teErpDocumentNumberOutFormat.Location = new System.Drawing.Point(1016, 178);
            this.teErpDocumentNumberOutFormat.Name = "teErpDocumentNumberOutFormat";
            this.teErpDocumentNumberOutFormat.Size = new System.Drawing.Size(312, 20);
            toolTipTitleItem2.Text = "Primer";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.teErpDocumentNumberOutFormat.SuperTip = superToolTip2;
            this.teErpDocumentNumberOutFormat.TabIndex = 54;
            this.teErpDocumentNumberOutFormat.EditValueChanged += new System.EventHandler(this.teErpDocumentNumberOutFormat_EditValueChanged);
            // 
            // lblErpDocumentNumberOutFormat
            // 
            this.lblErpDocumentNumberOutFormat.Location = new System.Drawing.Point(1016, 159);
            this.lblErpDocumentNumberOutFormat.Name = "lblErpDocumentNumberOutFormat";
            this.lblErpDocumentNumberOutFormat.Size = new System.Drawing.Size(172, 13);
            this.lblErpDocumentNumberOutFormat.TabIndex = 53;
            this.lblErpDocumentNumberOutFormat.Text = "Format izhodne ERP št. dokumenta:";
            // 
            // ceSaveFileNameInCustomField1
            // 
            this.ceSaveFileNameInCustomField1.Location = new System.Drawing.Point(729, 204);
            this.ceSaveFileNameInCustomField1.Name = "ceSaveFileNameInCustomField1";
            this.ceSaveFileNameInCustomField1.Properties.Caption = "Shrani ime datoteke v Prosto polje 1";
            this.ceSaveFileNameInCustomField1.Size = new System.Drawing.Size(265, 19);
            this.ceSaveFileNameInCustomField1.TabIndex = 55;
            // 
            // ceSaveFileNameInCustomField2
            // 
            this.ceSaveFileNameInCustomField2.Location = new System.Drawing.Point(1016, 204);
            this.ceSaveFileNameInCustomField2.Name = "ceSaveFileNameInCustomField2";
            this.ceSaveFileNameInCustomField2.Properties.Caption = "Shrani ime datoteke v Prosto polje 2";
            this.ceSaveFileNameInCustomField2.Size = new System.Drawing.Size(265, 19);
            this.ceSaveFileNameInCustomField2.TabIndex = 56;
            // 
            // ImportPickingPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1540, 700);
            this.Controls.Add(this.ceSaveFileNameInCustomField2);
            this.Controls.Add(this.ceSaveFileNameInCustomField1);
            this.Controls.Add(this.teErpDocumentNumberOutFormat);
            this.Controls.Add(this.lblErpDocumentNumberOutFormat);
            this.Controls.Add(this.teErpDocumentNumberInFormat);
            this.Controls.Add(this.lblErpDocumentNumberInFormat);
            this.Controls.Add(this.cbEncoding);
            this.Controls.Add(this.lblEncoding);
            this.Controls.Add(this.cbDecimalDelimiter);
            this.Controls.Add(this.lblDecimalDelimiter);
            this.Controls.Add(this.lblIgnoreText);
            this.Controls.Add(this.teIgnoreText);
            this.Controls.Add(this.lblDateFormat);
            this.Controls.Add(this.teDateFormat);
            this.Controls.Add(this.teFixedFieldMask);
            this.Controls.Add(this.teCsvSeparator);
            this.Controls.Add(this.rgCsvSeparator);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.gcImportPreview);
            this.Controls.Add(this.gcImportBindColumn);
            this.Controls.Add(this.btnLoadExcel);
            this.Name = "ImportPickingPreview";
            this.Text = "ImportPickingPreview";
            this.Activated += new System.EventHandler(this.ImportPickingPreview_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportPickingPreview_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcImportBindColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImportBindColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcImportPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvImportPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beDocumentErpSetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbXmlTables.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teStartWithRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStartWithRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFixedFieldMask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCsvSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCsvSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDateFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teIgnoreText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDecimalDelimiter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpDocumentNumberInFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teErpDocumentNumberOutFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaveFileNameInCustomField1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSaveFileNameInCustomField2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Puts a field key back into every column's drop-down once a column releases it. Each
        /// column owns its own dictionary, built separately in setImportBindColumns, so the key is
        /// added to each one. A column that already holds the key makes Dictionary.Add throw, and
        /// the empty catch ignores that. "NULL" and the empty string are never added back: "NULL"
        /// stays in every list, and the empty string is the value of a cell that was never bound.
        /// </summary>
        private void addLookUpColumn(String addId, int columnIndex)
        {
            if(addId != "NULL" && addId != "NULL" && addId != "")
            {
                foreach (GridColumn column in gvImportBindColumn.Columns)
                {
                    // The cast relies on setImportBindColumns having given every column a lookup
                    // editor whose DataSource is a string dictionary.
                    var repItemLookUp = (RepositoryItemLookUpEdit)gvImportBindColumn.Columns[column.FieldName].ColumnEdit;
                    Dictionary<String, String> data = (Dictionary<String, String>)repItemLookUp.DataSource;
                    
                    try
                    {
                        // If this column's list already has the key, Add throws ArgumentException
                        // and the key is left as it is.
                        data.Add(addId, getLookUpText(addId));
                    }
                    catch
                    {

                    }

                    // The same dictionary object, now changed, is assigned back to the editor and
                    // the column.
                    repItemLookUp.DataSource = data;
                    gvImportBindColumn.Columns[column.FieldName].ColumnEdit = repItemLookUp;
                }
            }
        }

        /// <summary>
        /// Takes a field key out of the drop-down of every column except the one that just chose
        /// it. This keeps each field, such as PRODUCT_CODE, bound to at most one file column.
        /// "NULL" is never removed, so every column can always be cleared.
        /// </summary>
        private void removeLookUpColumn(String removeId, int columnIndex)
        {
            // An empty string passes this check, but no list holds a "" key, so Dictionary.Remove
            // finds nothing and nothing changes.
            if (removeId != "NULL" && removeId != "NULL")
            {
                foreach (GridColumn column in gvImportBindColumn.Columns)
                {
                    // The column that made the choice keeps the key in its own list, so its cell
                    // can still show the value.
                    if (gvImportBindColumn.Columns[column.FieldName].AbsoluteIndex != columnIndex)
                    {
                        var repItemLookUp = (RepositoryItemLookUpEdit)gvImportBindColumn.Columns[column.FieldName].ColumnEdit;
                        Dictionary<String, String> data = (Dictionary<String, String>)repItemLookUp.DataSource;

                        // Remove is harmless when the key is already absent, so removing the same
                        // key twice needs no guard.
                        data.Remove(removeId);
                        repItemLookUp.DataSource = data;
                        gvImportBindColumn.Columns[column.FieldName].ColumnEdit = repItemLookUp;
                    }
                }
            }
        }

        /// <summary>
        /// An unknown key gives an empty display text.
        /// </summary>
        private String getLookUpText(String id)
        {
            // A fresh dictionary is built for each lookup. For example, "DETAIL_SERIAL" returns
            // the same text the drop-down shows for it.
            foreach (KeyValuePair<String, String> pair in this.initColumnLookUp())
            {
                if (pair.Key.Equals(id))
                {
                    return pair.Value;
                }
            }

            return "";
        }

        private void ImportPickingPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        
        private void beCustomer_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only customers of the supplier type are offered. The search starts from the text
            // already in the box.
            using (SearchCustomer searchCustomer = new SearchCustomer(_settings, beCustomer.Text, (int)EnumCustomerTypeId.SUPPLIER))
            {
                if (searchCustomer.ShowDialog(this) == DialogResult.OK)
                {
                    // The id is checked at save: a value below 1 blocks the save with a mandatory
                    // error on this box.
                    this._importSettings.customerId = searchCustomer._selectedCustomer.customer_id;
                    beCustomer.Text = searchCustomer._selectedCustomer.name;
                }
            }
        }

        private void beWarehouse_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The chosen location id is also mandatory at save.
            using (SearchLocation searchLocation = new SearchLocation(_settings, this.beWarehouse.Text, true))
            {
                if (searchLocation.ShowDialog(this) == DialogResult.OK)
                {
                    this._importSettings.locationId = searchLocation._selectedLocation.location_id;
                    beWarehouse.Text = searchLocation._selectedLocation.name;
                }
            }
        }

        private void beDepartment_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The department uses the same customer search, filtered to the department type. Save
            // does not require a department.
            using (SearchCustomer searchCustomer = new SearchCustomer(_settings, beDepartment.Text, (int)EnumCustomerTypeId.DEPARTMENT))
            {
                if (searchCustomer.ShowDialog(this) == DialogResult.OK)
                {
                    this._importSettings.customerDepartmentId = searchCustomer._selectedCustomer.customer_id;
                    beDepartment.Text = searchCustomer._selectedCustomer.name;
                }
            }
        }

        /// <summary>
        /// A goods received note looks up IN ERP settings. Every other document type looks up OUT
        /// settings.
        /// </summary>
        private void beDocumentErpSetting_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // For example, a goods received note gets IN, and a picking order gets OUT.
            int erpSettingTypeId = _listDocType == EnumDocumentType.GOODS_RECIEVED_NOTE ? (int)EnumErpSettingTypeId.IN : (int)EnumErpSettingTypeId.OUT;
            using (SearchDocumentErpSetting searchDocumentErpSetting = new SearchDocumentErpSetting(_settings, beDocumentErpSetting.Text, erpSettingTypeId, (int)EnumDocumentAliasId.PA))
            {
                if (searchDocumentErpSetting.ShowDialog(this) == DialogResult.OK)
                {
                    // The ERP setting id is the first value saveImportPreferences checks.
                    this._importSettings.documentErpSettingId = searchDocumentErpSetting._selectedDocument.erp_setting_id;
                    beDocumentErpSetting.Text = searchDocumentErpSetting._selectedDocument.title;
                }
            }
        }

        private void ImportPickingPreview_Activated(object sender, EventArgs e)
        {
            // Refreshes the ribbon's row count from this form's preview each time the form is
            // activated.
            MainRibbonFunctions.SetRowCount(this._mainRibbonControl, ls, gvImportPreview);
        }

        /// <summary>
        /// Checks run in this order: ERP document setting, supplier, warehouse, format
        /// placeholders, then the PRODUCT_CODE and DETAIL_AMOUNT bindings. Each failure returns at
        /// once, so only the first problem is reported. Ids below 1 mean nothing has been selected.
        /// The two checkbox values are copied only after every check passes, just before sending.
        /// </summary>
        private void saveImportPreferences()
        {
            // The name is taken from the box even if the save stops at a check below.
            this._importSettings.name = beName.Text ?? "";

            //document_erp_setting_id vhodnih dokumentov
            if (this._importSettings.documentErpSettingId < 1)
            {
                // Only the first missing selection is marked and focused; later ones are not
                // checked until this one is filled.
                beDocumentErpSetting.ErrorText = ls.GetString("Mandatory");
                beDocumentErpSetting.Focus();
                return;
            }
            else
            {
                //Dobavitelj
                if (this._importSettings.customerId < 1)
                {
                    beCustomer.ErrorText = ls.GetString("Mandatory");
                    beCustomer.Focus();
                    return;
                }
                else
                {
                    //Skladisce
                    if (this._importSettings.locationId < 1)
                    {
                        beWarehouse.ErrorText = ls.GetString("Mandatory");
                        beWarehouse.Focus();
                        return;
                    }
                    else
                    {
                        // The decimal separator, XML table and encoding are read from the controls
                        // only at save time; their change handlers do not store them. The column
                        // bindings are read again here.
                        this._importSettings.decimalDelimiter = (String)cbDecimalDelimiter.SelectedItem;

                        if (cbXmlTables.Visible)
                            this._importSettings.xmlTable = (String)cbXmlTables.SelectedItem;
                        else
                            this._importSettings.xmlTable = null;

                        this._importSettings.encoding = this.cbEncoding.SelectedItem != null ? (PickingImportSetting.IMPORT_FILE_ENCODING)this.cbEncoding.SelectedItem : PickingImportSetting.IMPORT_FILE_ENCODING.Windows1250;
                        
                        // The bindings are collected again here, so the saved list matches the
                        // grid at this moment.
                        this._importSettings.bindColumnList = this.loadValuesToELFV();

                        // The Out-format check runs only when the In-format check passes, so at
                        // most one box turns red per save.
                        if (!this.checkTeErpDocumentNumberInFormat()) {
                            return;
                        }

                        if (!this.checkTeErpDocumentNumberOutFormat()) {
                            return;
                        }

                        if (this._importSettings.bindColumnList == null)
                        {
                            return;
                        }
                        else if (!this._importSettings.getBindColumnKeys().Contains("PRODUCT_CODE"))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("ImportPickingPreview_field_item_code_missing"));
                            return;
                        }
                        else if (!this._importSettings.getBindColumnKeys().Contains("DETAIL_AMOUNT"))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("ImportPickingPreview_field_amount_missing"));
                            return;
                        }
                    }
                }
            }

            this._importSettings.saveFileNameInCustomField1 = ceSaveFileNameInCustomField1.Checked;
            this._importSettings.saveFileNameInCustomField2 = ceSaveFileNameInCustomField2.Checked;
            // The merge runs as async void, so this method returns before the server answers. The
            // result is reported by a message box.
            this.mergePickingImportSetting(this._importSettings);
        }

        /// <summary>
        /// When the In format is not empty, it must contain all three placeholders: %erpDocCode%,
        /// %erpDocNo% and %erpDocYear%. Each missing one shows its own message and turns the box
        /// red. For example, "%erpDocCode%-%erpDocNo%" fails only on %erpDocYear%. The red colour
        /// is cleared by the box's EditValueChanged handler.
        /// </summary>
        private Boolean checkTeErpDocumentNumberInFormat()
        {
            Boolean addSuccess = true;

            // Text that is only whitespace counts as empty and passes.
            if(!String.IsNullOrEmpty(teErpDocumentNumberInFormat.Text.Trim()))
            {
                // The search is case-sensitive, so "%ERPDOCNO%" does not count as %erpDocNo%.
                Int32 indexOf = this.teErpDocumentNumberInFormat.Text.IndexOf("%erpDocCode%");
                Int32 indexOf1 = this.teErpDocumentNumberInFormat.Text.IndexOf("%erpDocNo%");
                Int32 indexOf2 = this.teErpDocumentNumberInFormat.Text.IndexOf("%erpDocYear%");

                // The three tests are independent. Text with none of the placeholders, such as
                // "ABC", shows three messages one after another.
                if (indexOf == -1)
                { 
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Missing") + " %erpDocCode%");
                    teErpDocumentNumberInFormat.Focus();
                    teErpDocumentNumberInFormat.BackColor = Color.Red;
                    addSuccess = false;
                }

                if (indexOf1 == -1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Missing") + " %erpDocNo%");
                    teErpDocumentNumberInFormat.Focus();
                    teErpDocumentNumberInFormat.BackColor = Color.Red;
                    addSuccess = false;
                }

                if (indexOf2 == -1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Missing") + " %erpDocYear%");
                    teErpDocumentNumberInFormat.Focus();
                    teErpDocumentNumberInFormat.BackColor = Color.Red;
                    addSuccess = false;
                }
            }

            return addSuccess;
        }

        /// <summary>
        /// The Out format is checked only when both the In and Out formats are not empty. It needs
        /// the same three placeholders.
        /// </summary>
        private Boolean checkTeErpDocumentNumberOutFormat()
        {
            Boolean addSuccess = true;

            // For example, an empty In format with an Out format of "X" passes without any check.
            if (!String.IsNullOrEmpty(teErpDocumentNumberInFormat.Text.Trim()) && !String.IsNullOrEmpty(teErpDocumentNumberOutFormat.Text.Trim()))
            {
                Int32 indexOf = this.teErpDocumentNumberOutFormat.Text.IndexOf("%erpDocCode%");
                Int32 indexOf1 = this.teErpDocumentNumberOutFormat.Text.IndexOf("%erpDocNo%");
                Int32 indexOf2 = this.teErpDocumentNumberOutFormat.Text.IndexOf("%erpDocYear%");

                if (indexOf == -1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Missing") + " %erpDocCode%");
                    teErpDocumentNumberOutFormat.Focus();
                    teErpDocumentNumberOutFormat.BackColor = Color.Red;
                    addSuccess = false;
                }

                if (indexOf1 == -1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Missing") + " %erpDocNo%");
                    teErpDocumentNumberOutFormat.Focus();
                    teErpDocumentNumberOutFormat.BackColor = Color.Red;
                    addSuccess = false;
                }

                if (indexOf2 == -1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("Missing") + " %erpDocYear%");
                    teErpDocumentNumberOutFormat.Focus();
                    teErpDocumentNumberOutFormat.BackColor = Color.Red;
                    addSuccess = false;
                }
            }

            return addSuccess;
        }
        #endregion

        /// <summary>
        /// Selection changes are ignored while the combo is hidden, so refilling it for a non-XML
        /// file causes no reload.
        /// </summary>
        private void cbXmlTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbXmlTables.Visible)
            {
                // The reload reads the selected table name again in loadDataFromFile.
                this.reloadFile();
            }
        }

        /// <summary>
        /// Makes the combo visible before selecting an item, so that the SelectedIndexChanged
        /// raised by the selection passes the Visible check and loads the table. If the saved table
        /// name is not in the file, the user is told and the first table is used.
        /// </summary>
        private void FillXmlTables()
        {
            Boolean success = false;
            cbXmlTables.Visible = true;

            cbXmlTables.Properties.Items.Clear();
            // The names come from the file at the current path, which btnLoadExcel_Click stores
            // before calling this method.
            List<String> xmlTableNames = new XmlReadData().GetXmlTableNames(this._currFilePath);

            // With no tables, the combo stays visible but empty, nothing is selected and the
            // preview keeps its old contents.
            if (xmlTableNames.Count > 0)
            {
                cbXmlTables.Properties.Items.AddRange(xmlTableNames);

                if (this._importSettings != null && this._importSettings.xmlTable != null)
                {
                    for (int i = 0; i < cbXmlTables.Properties.Items.Count; i++)
                    {
                        if (cbXmlTables.Properties.Items[i].ToString() == this._importSettings.xmlTable)
                        {
                            cbXmlTables.SelectedIndex = i;
                            success = true;
                            break;
                        }
                    }

                    if (!success)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(ls.GetString("ImportPickingPreview_XmlTableNotFound"));
                        // Selecting the first table raises the selection handler, so the preview
                        // loads that table.
                        cbXmlTables.SelectedIndex = 0;
                    }
                }
                else
                    cbXmlTables.SelectedIndex = 0;
            }
        }

        private void cbEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // reloadFile reads the new encoding from this combo and re-reads the file with it.
            this.reloadFile();
        }

        private void cbXmlTables_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the label in step with the combo, so hiding the combo for a non-XML file also
            // hides its label.
            lblXmlTables.Visible = cbXmlTables.Visible;
        }
    }
}
