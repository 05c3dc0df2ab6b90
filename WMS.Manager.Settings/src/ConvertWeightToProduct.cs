/*
 * Shows the weight-to-product conversions of one chosen scale in a read-only grid, loaded as JSON
 * from an HTTP API. The constructor sets up localisation, the API client and the saved grid
 * layout, then starts loading both the scale list and the conversions without waiting for either.
 * `_scaleId` is the shared state tying these together: choosing a scale in the lookup sets it and
 * reloads the grid, and the add and edit dialogs receive it. After an OK from either dialog the
 * conversions are fetched again, and on closing the grid layout is saved back.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WMS.Domain.Manager.Internal;
using WMS.Manager.Common;
using WMS.Manager.Common.Settings;
using WMS.Manager.Common.SupportClasses;

namespace WMS.Manager.Settings
    {
    public partial class ConvertWeightToProduct : DevExpress.XtraEditors.XtraForm
        {
        /// <summary>
        /// Used both as the form's Name and as the key under which the grid layout is restored in
        /// the constructor and saved on closing.
        /// </summary>
        private const String FormName = "ConvertWeightToProduct";
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private RibbonControl _mainRibbonControl = null;
        private List<Scale> _scalesList;
        private List<ConversionWeightToProduct> _conversionList;
        List<String> hiddenColumns = new List<String>();
        Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;
        /// <summary>
        /// -1 means no scale has been chosen yet, so the constructor's first conversion request
        /// asks for "convertWeightToProduct/list/-1".
        /// </summary>
        Int32 _scaleId = -1;

        /// <summary>
        /// Order matters here: `ls` must exist before `LocaliseFormControls`, and `apiService`
        /// before the two fetches. `LocaliseFormControls` fills the caption and hidden-column
        /// collections that every later grid fill reads. The fetches are fire-and-forget and may
        /// finish in either order.
        /// </summary>
        public ConvertWeightToProduct(WmsSettings settings, RibbonControl ribbonControl)
            {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();
            this.ls = new LocalisedString(_settings.CInfo);
            this.apiService = new ApiService(_settings, "/ManagerApi.svc/");
            this.LocaliseFormControls();
            this.gcConversion.ForceInitialize();
            // An empty list is bound so the grid has a data source before the saved layout is
            // applied and before any data arrives.
            gcConversion.DataSource = new List<ConversionWeightToProduct>();
            new GridLocalisation().InitGrid(this.gcConversion, 
                FormName, this.gcConversion.Name + ".xml");
            this.getScalesAsync();
            this.getConversionAsync();
            }

        /// <summary>
        /// Binds scale ids as values and names as display text. With no scale chosen (-1) the first
        /// entry is selected. Otherwise the remembered id is reselected, for example when the
        /// scales are reloaded after a double-click edit. With no scales, the selection is cleared.
        /// </summary>
        private void setScaleData()
            {
            this.lueScale.Properties.DataSource = this.fillScaleData();
            this.lueScale.Properties.PopulateColumns();
            this.lueScale.Properties.ForceInitialize();
            this.lueScale.Properties.ValueMember = "Key";
            this.lueScale.Properties.DisplayMember = "Value";
            if (_scalesList != null && _scalesList.Count > 0)
                {
                if (_scaleId < 0)
                    {
                    this.lueScale.ItemIndex = 0;
                    }
                else
                    {
                    this.lueScale.EditValue = _scaleId;
                    }
                }
            else
                {
                this.lueScale.EditValue = null;
                }
            }

        /// <summary>
        /// A null scale list yields an empty dictionary. Two scales with the same Id would make
        /// `Dictionary.Add` throw.
        /// </summary>
        private Dictionary<int, string> fillScaleData()
            {
            Dictionary<int, string> scaleListDictionary = new Dictionary<int, string>();
            if (_scalesList != null)
                {
                foreach (var warehouseLocation in _scalesList)
                    {
                    scaleListDictionary.Add(
                        warehouseLocation.Id,
                        warehouseLocation.Name
                        );
                    }
                }
            return scaleListDictionary;
            }

        /// <summary>
        /// The form's AcceptButton, so pressing Enter also lands here; it simply refetches the
        /// conversions for the current `_scaleId`.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
            {
            ViewConvertWeightToProduct_Load(sender, e);
            }

        private void btnFilterClear_Click(object sender, EventArgs e)
            {

            }

        private void btnExportView_Click(object sender, EventArgs e)
            {

            }

        /// <summary>
        /// The constructor has already started a fetch, so opening the form issues a second request
        /// for the same list.
        /// </summary>
        private void ViewConvertWeightToProduct_Load(object sender, EventArgs e)
            {
            this.getConversionAsync();
            }

        /// <summary>
        /// Returns true only on a success status code. On failure it shows the error code from the
        /// response, and on an exception it shows the caught error. Every path restores the default
        /// cursor.
        /// </summary>
        private async Task<Boolean> getScalesAsync()
            {
            try
                {
                this.Cursor = Cursors.AppStarting;
                System.Net.Http.HttpResponseMessage resp =
                    await this.apiService.Client.GetAsync("scales/list");
                if (resp.IsSuccessStatusCode)
                    {
                    string strResponseData = resp.Content.ReadAsStringAsync().Result;
                    // The stored list is replaced before `setScaleData` rebinds the lookup from
                    // it.
                    this._scalesList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.Scale>>(strResponseData);
                    this.setScaleData();
                    this.Cursor = Cursors.Default;
                    return true;
                    }
                var errDetail = new ExceptionDeserializer(ls).getErrorDetail(resp);
                XtraMessageBox.Show(errDetail.eCode);
                this.Cursor = Cursors.Default;
                return false;
                }
            catch (Exception e)
                {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(
                    new ExceptionDeserializer(ls).getCatchErrorDetail(e));
                return false;
                }
            }

        /// <summary>
        /// Fetches the conversions for the current `_scaleId` and shows the grid's loading panel
        /// meanwhile. The success, HTTP-error and exception paths each hide the panel and reset the
        /// cursor.
        /// </summary>
        private async Task getConversionAsync()
            {
            try
                {
                this.Cursor = Cursors.AppStarting;
                this.gvConversion.ShowLoadingPanel();
                System.Net.Http.HttpResponseMessage resp =
                    await this.apiService.Client.GetAsync("convertWeightToProduct/list/" + this._scaleId);
                if (resp.IsSuccessStatusCode)
                    {
                    string strResponseData = resp.Content.ReadAsStringAsync().Result;
                    this._conversionList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<WMS.Domain.Manager.Internal.ConversionWeightToProduct>>(strResponseData);
                    this.FillControlsWithConversionData();
                    this.gvConversion.HideLoadingPanel();
                    this.Cursor = Cursors.Default;
                    }
                else
                    {
                    var errDetail = new ExceptionDeserializer(ls).getErrorDetail(resp);
                    XtraMessageBox.Show(errDetail.eCode);
                    this.Cursor = Cursors.Default;
                    this.gvConversion.HideLoadingPanel();
                    }
                }
            catch (Exception e)
                {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(
                    new ExceptionDeserializer(ls).getCatchErrorDetail(e));
                this.gvConversion.HideLoadingPanel();
                }
            }

        /// <summary>
        /// After binding, the ribbon row count is updated and the selection cleared. Captions and
        /// hidden columns are then applied, using a layout file under a `ConvertWeightToProduct`
        /// folder named after the view.
        /// </summary>
        private void FillControlsWithConversionData()
            {
            gcConversion.DataSource = this._conversionList;
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvConversion);
            this.gvConversion.OptionsView.ColumnAutoWidth = false;
            this.gvConversion.ClearSelection();
            String xmlFilePath = @"ConvertWeightToProduct\" + this.gvConversion.Name + ".xml";
            RenameAndHideColumns(gvConversion, columnCaptions, hiddenColumns, xmlFilePath);
            this.gcConversion.RefreshDataSource();
            }

        private void LocaliseFormControls()
            {
            this.Text = ls.GetString("ConvertWeightToProduct_FormTitle");
            this.btnFilter.Text = ls.GetString("ViewPaymentMethods_btnFilter");
            this.btnFilterClear.Text = ls.GetString("ViewPaymentMethods_btnFilterClear");
            this.btnExportView.Text = ls.GetString("ViewPaymentMethods_btnExportView");
            this.btnAddConversion.Text = ls.GetString("ConvertWeightToProduct_btnAddConversion");
            this.lciScale.Text = ls.GetString("ConvertWeightToProduct_lciScale");
            this.SetColumnCaptions();
            this.SetHiddenColumns();
            }

        private void RenameAndHideColumns(GridView gridView,
            Dictionary<string, string> columnCaptionsDict,
            List<string> hiddenColumnsList, String xmlFilePath)
            {
            new GridLocalisation().RenameAndHideColumns(gridView,
                columnCaptionsDict, hiddenColumnsList, xmlFilePath);
            }

        /// <summary>
        /// Keys are grid field names. `Add` throws on a duplicate key, so this must run only once;
        /// it is reached only through the constructor.
        /// </summary>
        private void SetColumnCaptions()
            {
            this.columnCaptions.Add("ID", ls.GetString("COLUMN_ConvertWeightToProduct_ID"));
            this.columnCaptions.Add("WEIGHT_TO", ls.GetString("COLUMN_ConvertWeightToProduct_WEIGHT_TO"));
            this.columnCaptions.Add("ID_PRODUCT", ls.GetString("COLUMN_ConvertWeightToProduct_ID_PRODUCT"));
            this.columnCaptions.Add("PRODUCT_NAME", ls.GetString("COLUMN_ConvertWeightToProduct_PRODUCT_NAME"));
            this.columnCaptions.Add("PRODUCT_CODE", ls.GetString("COLUMN_ConvertWeightToProduct_PRODUCT_CODE"));
            this.columnCaptions.Add("AMOUNT", ls.GetString("COLUMN_ConvertWeightToProduct_AMOUNT"));
            this.columnCaptions.Add("ID_SCALE", ls.GetString("COLUMN_ConvertWeightToProduct_ID_SCALES"));
            this.columnCaptions.Add("SCALE_NAME", ls.GetString("COLUMN_ConvertWeightToProduct_SCALES_NAME"));
            }

        /// <summary>
        /// These fields stay hidden after every fill, because `FillControlsWithConversionData`
        /// passes this list each time.
        /// </summary>
        private void SetHiddenColumns()
            {
            this.hiddenColumns.Add("ID");
            this.hiddenColumns.Add("ID_PRODUCT");
            this.hiddenColumns.Add("ID_SCALE");
            this.hiddenColumns.Add("SCALES_NAME");
            }

        /// <summary>
        /// Refreshes the ribbon's row count whenever this form becomes active again, since the
        /// ribbon is shared with other forms.
        /// </summary>
        private void ViewConvertWeightToProduct_Activated(object sender, EventArgs e)
            {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvConversion);
            }

        private void ViewConvertWeightToProduct_FormClosing
            (object sender, FormClosingEventArgs e)
            {
            // Column filters are cleared first so the layout saved next carries no filter.
            gvConversion.ClearColumnsFilter();
            new GridLocalisation().SaveGrid(this.gcConversion, 
                FormName, this.gcConversion.Name + ".xml");
            }

        /// <summary>
        /// Opens a modal editor for an existing row, passing the loaded list, the current scale id
        /// and the settings. Only an OK result triggers a reload. `ShowDialog` blocks before the
        /// first await, so the dialog is closed by the time this method returns to its caller.
        /// </summary>
        private async void ShowEditConvertWeightToProduct
            (ConversionWeightToProduct convertWeightToProduct)
            {
            using (EditConvertWeightToProduct editVw = 
                new EditConvertWeightToProduct(convertWeightToProduct,
                _conversionList, _scaleId, _settings))
                {
                editVw.StartPosition = FormStartPosition.CenterParent;
                editVw.ShowDialog();
                if (editVw.DialogResult == DialogResult.OK)
                    {
                    await this.getConversionAsync();
                    }
                }
            }

        /// <summary>
        /// The same flow as editing, but a null conversion is passed, which is how a new entry is
        /// requested.
        /// </summary>
        private async void btnAddConvertWeightToProduct_Click(object sender, EventArgs e)
            {
            using (EditConvertWeightToProduct editVw =
                new EditConvertWeightToProduct(null, _conversionList,
                _scaleId, _settings))
                {
                editVw.StartPosition = FormStartPosition.CenterParent;
                editVw.ShowDialog();
                if (editVw.DialogResult == DialogResult.OK)
                    {
                    await this.getConversionAsync();
                    }
                }
            }

        private async void lueScale_EditValueChanging(
            object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
            {
            // A null value or an id of zero or less leaves `_scaleId` and the grid unchanged. For
            // example, picking the scale with Key 3 sets `_scaleId` to 3 and requests
            // "convertWeightToProduct/list/3".
            if (e.NewValue != null && (int)e.NewValue > 0)
                {
                this._scaleId = (int)e.NewValue;
                await this.getConversionAsync();
                }
            }

        /// <summary>
        /// The mouse position is converted to grid coordinates and hit-tested. Only a double-click
        /// on a data cell, and not on the auto-filter row, opens the editor. Once the dialog
        /// closes, the scale list is reloaded, and `setScaleData` reselects the current `_scaleId`.
        /// </summary>
        private async void gvConversion_DoubleClick(object sender, EventArgs e)
            {
            Point clickPoint = gcConversion.PointToClient(Control.MousePosition);
            GridHitInfo hitInfo = this.gvConversion.CalcHitInfo(clickPoint);
            if (hitInfo.InRowCell)
                {
                int rowHandle = hitInfo.RowHandle;
                if (rowHandle != GridControl.AutoFilterRowHandle)
                    {
                    var editData = gvConversion.GetRow(rowHandle);
                    ShowEditConvertWeightToProduct(
                        (WMS.Domain.Manager.Internal.ConversionWeightToProduct)editData);
                    await this.getScalesAsync();
                    }
                }
            }
        }
    }
