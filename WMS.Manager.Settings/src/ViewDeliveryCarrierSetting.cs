/*
 * Shows delivery carrier settings in a read-only grid loaded from the manager web API, and opens
 * an edit dialog to create or change them. The constructor builds localised strings, the API
 * client, column captions and hidden-column lists, then restores the saved grid layout. Load
 * fetches "deliveryCarrierSetting/list" asynchronously, deserializes it and binds it, applying
 * captions and hidden columns on every load. The filter button, the new-setting button and
 * EditDeliveryCarrierSetting_Click all reload through the same Load handler, while a double-click
 * edit only repaints the grid. On closing, column filters are cleared and the grid layout is
 * saved.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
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
    public partial class ViewDeliveryCarrierSetting : XtraForm
    {
        #region Class Variables

        /// <summary>
        /// Key under which the grid layout is restored in the constructor and saved on closing;
        /// together with the grid control's name and ".xml" it forms the layout file name.
        /// </summary>
        private const string FormName = "ViewDeliveryCarrierSetting";
        /// <summary>
        /// Holds the last list returned by the API; replaced as a whole on every successful load
        /// and bound directly as the grid's data source.
        /// </summary>
        private List<DeliveryCarrierSetting> _DeliveryCarrierSettingList;
        private WmsSettings _settings = null;
        private ApiService apiService = null;
        private SettingsProtector _settProtect = new SettingsProtector();
        private RibbonControl _mainRibbonControl = null;
        /// <summary>
        /// Field names the grid hides; filled once by SetHiddenColumns in the constructor and
        /// passed to RenameAndHideColumns on every load.
        /// </summary>
        private List<string> hiddenColumns = new List<string>();
        /// <summary>
        /// Maps grid field names to localised captions; filled once by SetColumnCaptions, and
        /// because Dictionary.Add throws on a repeated key, SetColumnCaptions must not run a second
        /// time on the same instance.
        /// </summary>
        private Dictionary<string, string> columnCaptions = new Dictionary<string, string>();
        private LocalisedString ls = null;

        #endregion Class Variables

        #region Class Constructors

        /// <summary>
        /// Order matters here: InitializeComponent must create the controls before
        /// LocaliseFormControls sets their texts, and ls must exist before that call because every
        /// caption comes from ls.GetString.
        /// </summary>
        public ViewDeliveryCarrierSetting(WmsSettings settings, RibbonControl ribbonControl)
        {
            _settings = settings;
            _mainRibbonControl = ribbonControl;
            InitializeComponent();
            //initialise localised strings
            ls = new LocalisedString(_settings.CInfo);
            //initialise api service
            apiService = new ApiService(_settings, "/ManagerApi.svc/");
            LocaliseFormControls();

            // ForceInitialize makes the grid build its view now, and binding an empty typed list
            // lets it create columns for DeliveryCarrierSetting before InitGrid restores the saved
            // layout; no data is fetched until Load.
            gcDeliveryCarrierSetting.ForceInitialize();
            gcDeliveryCarrierSetting.DataSource = new List<DeliveryCarrierSetting>();

            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.InitGrid(gcDeliveryCarrierSetting, FormName, gcDeliveryCarrierSetting.Name + ".xml");
        }
        #endregion Class Constructors

        #region Private Methods

        /// <summary>
        /// Refreshes the row count shown in the ribbon passed to the constructor whenever this form
        /// becomes active again.
        /// </summary>
        private void DeliveryCarrierSetting_Activated(object sender, EventArgs e)
        {
            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryCarrierSetting);
        }

        /// <summary>
        /// Filters are cleared first and the layout is saved afterwards, so the stored layout is
        /// taken from an unfiltered view; the next constructor reads the same file name through
        /// InitGrid.
        /// </summary>
        private void DeliveryCarrierSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            gvDeliveryCarrierSetting.ClearColumnsFilter();
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.SaveGrid(gcDeliveryCarrierSetting, FormName, gcDeliveryCarrierSetting.Name + ".xml");
        }

        /// <summary>
        /// Also called directly by the filter button and after the new-setting and
        /// EditDeliveryCarrierSetting_Click dialogs close, making it the single reload path;
        /// because the loader is async void, it returns before the data arrives.
        /// </summary>
        private void DeliveryCarrierSetting_Load(object sender, EventArgs e)
        {
            getDeliveryCarrierSettingAsync();
        }

        /// <summary>
        /// Declared async void so event handlers can start it without awaiting; exceptions raised
        /// inside are handled by the catch below rather than by any caller.
        /// </summary>
        private async void getDeliveryCarrierSettingAsync()
        {
            try
            {

                // The cursor and loading panel are set before the request and reset on each of the
                // three exit paths: success, a non-success status, and an exception.
                Cursor = Cursors.AppStarting;

                gvDeliveryCarrierSetting.ShowLoadingPanel();
                HttpResponseMessage response = await apiService.Client.GetAsync("deliveryCarrierSetting/list");
                if (response.IsSuccessStatusCode)
                {
                    string responseData = response.Content.ReadAsStringAsync().Result;
                   // The JSON body is deserialized into a new list that replaces the previous one;
                   // FillControlsWithDeliveryCarrierSettingData then binds it and updates the
                   // ribbon count.
                   _DeliveryCarrierSettingList = JsonConvert.DeserializeObject<List<DeliveryCarrierSetting>>(responseData);
                    FillControlsWithDeliveryCarrierSettingData();

                    Cursor = Cursors.Default;
                    gvDeliveryCarrierSetting.HideLoadingPanel();
                }
                else
                {
                    // On a non-success status only the error code extracted from the response is
                    // shown; the grid keeps whatever list it displayed before.
                    var errorDetail = new ExceptionDeserializer(ls).getErrorDetail(response);
                    XtraMessageBox.Show(errorDetail.eCode);
                    Cursor = Cursors.Default;
                    gvDeliveryCarrierSetting.HideLoadingPanel();
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                gvDeliveryCarrierSetting.HideLoadingPanel();
                // Any exception from the request, reading the body or deserialization ends here;
                // the method name is passed so the message identifies where it came from.
                XtraMessageBox.Show(new ExceptionDeserializer(ls).getCatchErrorDetail(ex, null, "getDeliveryCarrierSettingAsync", new object[0]));
            }
        }

        /// <summary>
        /// Runs once from the constructor: sets the form title and button texts from localised
        /// keys, then fills the caption and hidden-column collections that each load applies to the
        /// grid.
        /// </summary>
        private void LocaliseFormControls()
        {
            Text = ls.GetString("ViewDeliveryCarrierSetting_FormTitle");
            btnNewDeliveryCarrierSetting.Text = ls.GetString("ViewDeliveryCarrierSetting_btnNewDeliveryCarrierSetting");

            btnFilter.Text = ls.GetString("ViewDeliveryCarrierSetting_btnFilter");
            btnFilterClear.Text = ls.GetString("ViewDeliveryCarrierSetting_btnFilterClear");
            btnExportView.Text = ls.GetString("ViewDeliveryCarrierSetting_btnExportView");

            SetColumnCaptions();
            SetHiddenColumns();
        }

        /// <summary>
        /// Creates a fresh GridLocalisation on each call, so no state is kept between loads.
        /// </summary>
        private void RenameAndHideColumns(GridView gridView, Dictionary<string, string> columnCaptionsDict, List<string> hiddenColumnsList, string xmlFilePath)
        {
            GridLocalisation gridLocalisation = new GridLocalisation();
            gridLocalisation.RenameAndHideColumns(gridView, columnCaptionsDict, hiddenColumnsList, xmlFilePath);
        }

        /// <summary>
        /// Keys are grid field names; each value comes from a key prefixed
        /// "ViewDeliveryCarrierSetting_" except POSTAL_CODE, which maps to the key ending in
        /// "POSTALCODE", and PPL_CZ_PACKAGE_TYPE, which uses "Column_PPL_CZ_PACKAGE_TYPE".
        /// </summary>
        private void SetColumnCaptions()
        {
            columnCaptions.Add("ID", ls.GetString("ViewDeliveryCarrierSetting_ID"));
            columnCaptions.Add("ID_DELIVERY_CARRIER", ls.GetString("ViewDeliveryCarrierSetting_ID_DELIVERY_CARRIER"));
            columnCaptions.Add("NAME", ls.GetString("ViewDeliveryCarrierSetting_NAME"));
            columnCaptions.Add("USERNAME", ls.GetString("ViewDeliveryCarrierSetting_USERNAME"));
            columnCaptions.Add("PASSWORD", ls.GetString("ViewDeliveryCarrierSetting_PASSWORD"));
            columnCaptions.Add("SENDERID", ls.GetString("ViewDeliveryCarrierSetting_SENDERID"));
            columnCaptions.Add("DELIVERY_CARRIER", ls.GetString("ViewDeliveryCarrierSetting_DELIVERY_CARRIER"));
            columnCaptions.Add("SENDERNAME", ls.GetString("ViewDeliveryCarrierSetting_SENDERNAME"));
            columnCaptions.Add("ADDRESS", ls.GetString("ViewDeliveryCarrierSetting_ADDRESS"));
            columnCaptions.Add("CITY", ls.GetString("ViewDeliveryCarrierSetting_CITY"));
            columnCaptions.Add("POSTAL_CODE", ls.GetString("ViewDeliveryCarrierSetting_POSTALCODE"));
            columnCaptions.Add("COUNTRY", ls.GetString("ViewDeliveryCarrierSetting_COUNTRY"));
            columnCaptions.Add("CONTACT", ls.GetString("ViewDeliveryCarrierSetting_CONTACT"));
            columnCaptions.Add("EMAIL", ls.GetString("ViewDeliveryCarrierSetting_EMAIL"));
            columnCaptions.Add("PHONE", ls.GetString("ViewDeliveryCarrierSetting_PHONE"));
            columnCaptions.Add("URL", ls.GetString("ViewDeliveryCarrierSetting_URL"));
            columnCaptions.Add("DELIVERY_CARRIER_HEADQUARTERS", ls.GetString("ViewDeliveryCarrierSetting_DELIVERY_CARRIER_HEADQUARTERS"));
            columnCaptions.Add("CONTRACT_ID", ls.GetString("ViewDeliveryCarrierSetting_CONTRACT_ID"));
            columnCaptions.Add("BRANCH_ID", ls.GetString("ViewDeliveryCarrierSetting_BRANCH_ID"));
            columnCaptions.Add("MAIL_ID", ls.GetString("ViewDeliveryCarrierSetting_MAIL_ID"));
            columnCaptions.Add("MIN_PACKAGE_NUMBER", ls.GetString("ViewDeliveryCarrierSetting_MIN_PACKAGE_NUMBER"));
            columnCaptions.Add("MAX_PACKAGE_NUMBER", ls.GetString("ViewDeliveryCarrierSetting_MAX_PACKAGE_NUMBER"));
            columnCaptions.Add("CURRENT_PACKAGE_NUMBER", ls.GetString("ViewDeliveryCarrierSetting_CURRENT_PACKAGE_NUMBER"));
            columnCaptions.Add("ACCESSORY_SERVICES", ls.GetString("ViewDeliveryCarrierSetting_ACCESSORY_SERVICES"));
            columnCaptions.Add("INBOX_LOCATION", ls.GetString("ViewDeliveryCarrierSetting_INBOX_LOCATION"));            
            columnCaptions.Add("CLOSE_WORK_DAY", ls.GetString("ViewDeliveryCarrierSetting_CLOSE_WORK_DAY"));
            columnCaptions.Add("API_KEY", ls.GetString("ViewDeliveryCarrierSetting_API_KEY"));
            columnCaptions.Add("GENERATE_LABELS", ls.GetString("ViewDeliveryCarrierSetting_GENERATE_LABELS"));
            columnCaptions.Add("TYPE_OF_SHIPMENT", ls.GetString("ViewDeliveryCarrierSetting_TYPE_OF_SHIPMENT"));
            columnCaptions.Add("COLLECTION_TIME_FROM", ls.GetString("ViewDeliveryCarrierSetting_COLLECTION_TIME_FROM"));
            columnCaptions.Add("COLLECTION_TIME_TO", ls.GetString("ViewDeliveryCarrierSetting_COLLECTION_TIME_TO"));
            columnCaptions.Add("ALTERNATE_COLLECTION_TIME_FROM", ls.GetString("ViewDeliveryCarrierSetting_ALTERNATE_COLLECTION_TIME_FROM"));
            columnCaptions.Add("ALTERNATE_COLLECTION_TIME_TO", ls.GetString("ViewDeliveryCarrierSetting_ALTERNATE_COLLECTION_TIME_TO"));
            columnCaptions.Add("CONSIGNMENT_PAYER", ls.GetString("ViewDeliveryCarrierSetting_CONSIGNMENT_PAYER"));
            columnCaptions.Add("CONSIGNMENT_PAYER_PAY_ON_ANDROID", ls.GetString("ViewDeliveryCarrierSetting_CONSIGNMENT_PAYER_PAY_ON_ANDROID"));
            columnCaptions.Add("UPN_DEFAULT_SETTING", ls.GetString("ViewDeliveryCarrierSetting_UPN_DEFAULT_SETTING"));
            columnCaptions.Add("ID_PACKAGE_TYPE_DOMESTIC_SINGLE", ls.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_DOMESTIC_SINGLE"));
            columnCaptions.Add("ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE", ls.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE"));
            columnCaptions.Add("ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE", ls.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE"));
            columnCaptions.Add("ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE", ls.GetString("ViewDeliveryCarrierSetting_ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE"));
            columnCaptions.Add("PPL_CZ_PACKAGE_TYPE", ls.GetString("Column_PPL_CZ_PACKAGE_TYPE"));
        }


        /// <summary>
        /// Every field listed here also has a caption in SetColumnCaptions; fields not listed, such
        /// as NAME and GENERATE_LABELS, stay visible, which is why GENERATE_LABELS gets custom
        /// display text below.
        /// </summary>
        private void SetHiddenColumns()
        {
            hiddenColumns.Add("ID");
            hiddenColumns.Add("ID_DELIVERY_CARRIER");
            hiddenColumns.Add("CONTRACT_ID");
            hiddenColumns.Add("BRANCH_ID");
            hiddenColumns.Add("MAIL_ID");
            hiddenColumns.Add("MIN_PACKAGE_NUMBER");
            hiddenColumns.Add("MAX_PACKAGE_NUMBER");
            hiddenColumns.Add("CURRENT_PACKAGE_NUMBER");
            hiddenColumns.Add("ACCESSORY_SERVICES");
            hiddenColumns.Add("TYPE_OF_SHIPMENT");
            hiddenColumns.Add("API_KEY");
            hiddenColumns.Add("INBOX_LOCATION");
            hiddenColumns.Add("CONSIGNMENT_PAYER_PAY_ON_ANDROID");
            hiddenColumns.Add("CLOSE_WORK_DAY");
            hiddenColumns.Add("DELIVERY_CARRIER_HEADQUARTERS");
            hiddenColumns.Add("COLLECTION_TIME_FROM");
            hiddenColumns.Add("COLLECTION_TIME_TO");
            hiddenColumns.Add("ALTERNATE_COLLECTION_TIME_FROM");
            hiddenColumns.Add("ALTERNATE_COLLECTION_TIME_TO");
            hiddenColumns.Add("CONSIGNMENT_PAYER");
            hiddenColumns.Add("CONSIGNMENT_PAYER_PAY_ON_ANDROID");
            hiddenColumns.Add("UPN_DEFAULT_SETTING");
            hiddenColumns.Add("PPL_CZ_PACKAGE_TYPE");
            hiddenColumns.Add("ID_PACKAGE_TYPE_DOMESTIC_SINGLE");
            hiddenColumns.Add("ID_PACKAGE_TYPE_DOMESTIC_MULTIPLE");
            hiddenColumns.Add("ID_PACKAGE_TYPE_INTERNATIONAL_SINGLE");
            hiddenColumns.Add("ID_PACKAGE_TYPE_INTERNATIONAL_MULTIPLE");
        }

        /// <summary>
        /// The list is bound first and the row count set afterwards so the ribbon counts the new
        /// rows; auto width is turned off so columns keep their own widths instead of being
        /// squeezed into the grid's width; captions and hidden columns are applied after binding so
        /// they act on the columns present for this list.
        /// </summary>
        private void FillControlsWithDeliveryCarrierSettingData()
        {
            gcDeliveryCarrierSetting.DataSource = _DeliveryCarrierSettingList;

            MainRibbonFunctions.SetRowCount(_mainRibbonControl, ls, gvDeliveryCarrierSetting);

            gvDeliveryCarrierSetting.OptionsView.ColumnAutoWidth = false;
            gvDeliveryCarrierSetting.ClearSelection();

            // Layout path for RenameAndHideColumns: a folder named after the form plus the view's
            // name, giving "ViewDeliveryCarrierSetting\gvDeliveryCarrierSetting.xml".
            string screenPath = "ViewDeliveryCarrierSetting\\" + gvDeliveryCarrierSetting.Name + ".xml";

            RenameAndHideColumns(gvDeliveryCarrierSetting, columnCaptions, hiddenColumns, screenPath);
            gcDeliveryCarrierSetting.RefreshDataSource();
        }

        #endregion  Private Methods

        #region btnFilter

        /// <summary>
        /// Reloads the whole list from the API; narrowing rows is done by the grid's auto-filter
        /// row, enabled in the designer, and the form's AcceptButton makes Enter trigger this
        /// handler too.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            DeliveryCarrierSetting_Load(sender, e);
        }
        #endregion btnFilter

        #region btnFilterClear
        private void btnFilterClear_Click(object sender, EventArgs e)
        {

        }

        #endregion btnFilterClear

        #region btnExportView
        /// <summary>
        /// Up to 1000 rows the preview opens directly; from 1001 rows a Yes/No/Cancel question is
        /// asked and only Yes continues, so No, Cancel or closing the box stop the export.
        /// </summary>
        private void btnExportView_Click(object sender, EventArgs e)
        {
            if (gvDeliveryCarrierSetting.DataRowCount > 1000)
            {
                DialogResult dialogResult = XtraMessageBox.Show(ls.GetString("TooManyRowsToPrint"), ls.GetString("Question"), MessageBoxButtons.YesNoCancel);
                if (dialogResult != DialogResult.Yes) return;
            }
            GridExporter gridExporter = new GridExporter();
            gridExporter.ShowPreview(gcDeliveryCarrierSetting, gvDeliveryCarrierSetting, Name);
        }

        #endregion btnExportView

        #region DeliveryCarrierSetting ContextMenu

        #region EditDeliveryCarrierSetting
        /// <summary>
        /// Expects sender to be a DXMenuItem whose Tag holds a List&lt;DeliveryCarrierSetting&gt;
        /// with at least one item, otherwise the cast or index throws; only the first item is
        /// edited, and after the dialog closes the list is reloaded whatever its result.
        /// </summary>
        private void EditDeliveryCarrierSetting_Click(object sender, EventArgs e)
        {
            DXMenuItem menuItem = sender as DXMenuItem;
            using (EditDeliveryCarrierSetting EditDeliveryCarrierSettingFormObj = new EditDeliveryCarrierSetting(((List<DeliveryCarrierSetting>)menuItem.Tag)[0], _settings))
            {
                EditDeliveryCarrierSettingFormObj.StartPosition = FormStartPosition.CenterParent;
                EditDeliveryCarrierSettingFormObj.ShowDialog();
                DeliveryCarrierSetting_Load(sender, e);
            }
        }

        #endregion EditDeliveryCarrierSetting

        #endregion DeliveryCarrierSetting ContextMenu

        #region gvDeliveryCarrierSetting
        /// <summary>
        /// The mouse position is converted to grid coordinates and hit-tested, so double-clicks on
        /// headers or empty space do nothing; only a row cell with a valid row handle opens the
        /// editor.
        /// </summary>
        private void gvDeliveryCarrierSetting_DoubleClick(object sender, EventArgs e)
        {
            Point pt = gcDeliveryCarrierSetting.PointToClient(Control.MousePosition);
            GridHitInfo info = gvDeliveryCarrierSetting.CalcHitInfo(pt);

            if (info.InRowCell)
            {
                int rh = info.RowHandle;
                if (rh != GridControl.InvalidRowHandle)
                {
                    ShowEditDeliveryCarrierSetting((DeliveryCarrierSetting)gvDeliveryCarrierSetting.GetRow(rh));
                }
            }
        }

        /// <summary>
        /// Unlike the new-setting and EditDeliveryCarrierSetting_Click paths, this one does not
        /// reload from the API.
        /// </summary>
        private void ShowEditDeliveryCarrierSetting(DeliveryCarrierSetting deliveryCarrierSetting)
        {
            using (EditDeliveryCarrierSetting EditDeliveryCarrierSettingFormObj = new EditDeliveryCarrierSetting(deliveryCarrierSetting, _settings))
            {
                EditDeliveryCarrierSettingFormObj.StartPosition = FormStartPosition.CenterParent;
                EditDeliveryCarrierSettingFormObj.ShowDialog();
                // Only OK triggers a repaint. Reassigning deliveryCarrierSetting changes only the local
                // parameter; the grid repaints from the row objects already in its list.
                if (EditDeliveryCarrierSettingFormObj.DialogResult == DialogResult.OK)
                {
                    deliveryCarrierSetting = EditDeliveryCarrierSettingFormObj.getDeliveryCarrierSetting();
                    gcDeliveryCarrierSetting.RefreshDataSource();
                }
            }
        }
        #endregion gvDeliveryCarrierSetting

        #region Nova nastavitev

        /// <summary>
        /// Passing null starts the editor with no existing setting; the list is reloaded after the
        /// dialog closes, whatever its result, so a newly saved row appears.
        /// </summary>
        private void btnNewDeliveryCarrierSetting_Click(object sender, EventArgs e)
        {
            using (EditDeliveryCarrierSetting EditDeliveryCarrierSettingFormObj = new EditDeliveryCarrierSetting(null, _settings))
            {
                EditDeliveryCarrierSettingFormObj.StartPosition = FormStartPosition.CenterParent;
                EditDeliveryCarrierSettingFormObj.ShowDialog();
                DeliveryCarrierSetting_Load(sender, e);
            }
        }

        #endregion Nova nastavitev

        #region gvDeliveryCarrierSetting

        /// <summary>
        /// Only the GENERATE_LABELS column is changed, matched case-insensitively through ToUpper.
        /// Boxed int values 0, 1 and 2 show localised texts, for example 2 shows the
        /// "EditDeliveryCarrierSetting_generateLabelSaop" text; any other number, null, or a value
        /// not of type Int32 shows an empty cell.
        /// </summary>
        private void gvDeliveryCarrierSetting_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName.ToUpper() == "GENERATE_LABELS")
            {
                if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == 0)
                    e.DisplayText = ls.GetString("EditDeliveryCarrierSetting_doNotGenerateLabel");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == 1)
                    e.DisplayText = ls.GetString("EditDeliveryCarrierSetting_generateLabel");
                else if (e.Value != null && e.Value is Int32 && Convert.ToInt32(e.Value) == 2)
                    e.DisplayText = ls.GetString("EditDeliveryCarrierSetting_generateLabelSaop");
                else
                    e.DisplayText = "";
            }
        }
        #endregion gvDeliveryCarrierSetting
    }
}
